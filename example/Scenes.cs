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
    }
}
