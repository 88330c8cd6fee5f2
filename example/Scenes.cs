// Part of the example host: the scenes in build order, as the Unity project lists them.
using UnityEngine;

public static partial class Scenes
{
    public const string MENU = "LevelScene";
    public const string GAME = "GameScene";
    public const string PAUSE = "PauseScene";
    public const string TERRAIN = "TerrainScene";

    public static void RegisterAll()
    {
        EngineHost.RegisterScene(MENU, BuildMenu);
        EngineHost.RegisterScene(GAME, BuildGame);
        EngineHost.RegisterScene(PAUSE, BuildPause);
        EngineHost.RegisterScene(TERRAIN, BuildTerrain);
        EngineHost.RegisterScene("LoadingScene", BuildLoading);
        RegisterLevelPrefabs();
        RegisterTowerPrefabs();
        RegisterSkillPrefabs();
        RegisterTutorialPrefabs();
        RegisterTooltipPrefabs();
    }

    // Prefabs as the prefab files would give them; each lives in the file of its feature.
    static partial void RegisterTowerPrefabs();
    static partial void RegisterSkillPrefabs();
    static partial void RegisterTutorialPrefabs();
    static partial void RegisterTooltipPrefabs();

    // The game scene's objects of each feature, added under the level screen's UI root.
    static partial void BuildBuildingMenu(LevelScreen aScreen);
    static partial void BuildControls(LevelScreen aScreen);
    static partial void BuildSkills(LevelScreen aScreen);
    static partial void BuildTutorial(UIRoot aRoot);
    static partial void BuildTooltips(UIRoot aRoot);
}
