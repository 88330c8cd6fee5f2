using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene of the example host afresh for a test, as the player would load it.
/// </summary>
public static class Play
{
    public static void Load(string aScene)
    {
        EngineHost.Reset();
        // The reset destroyed the prefabs the game keeps loaded
        ResourcesManager.ClearAll();
        // A scene loaded alone has no tutorial actions: the intro loads them
        GameEventManager.gameActionsDictionary.Clear();
        GameEventManager.RegisterActionsByEvents();
        Scenes.RegisterAll();
        Application.LoadLevel(aScene);
        EngineHost.Step();
    }

    // The game started afresh on the menu: the settings and the data are read again
    public static void Start()
    {
        typeof(MainSettings).GetField("isLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        RegionManager.regionsDictionary = null;
        Load(Scenes.MENU);
    }

    public static void Key(KeyCode aKey)
    {
        Input.PressKey(aKey);
        EngineHost.Step();
    }
}
