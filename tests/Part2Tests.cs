/*
 * Checks the terrain scene's player controls by sending key presses and axis values and stepping
 * the engine. It covers the spawner's limit and clear key, movement with logging of the terrain
 * weights, and pausing with Escape. Spawner.numberSpawned is a static count, so it is reset before
 * counting and checked again after clearing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Part2Tests
{
    [Fact]
    public void SpawnerStopsAtTenAndBackspaceClears()
    {
        Play.Load(Scenes.TERRAIN);
        // Reset so that earlier runs don't shift the names. The eleventh Space adds nothing,
        // leaving Sphere1 to Sphere10.
        Spawner.numberSpawned = 0;
        for (int i = 0; i < 11; ++i)
        {
            Play.Key(KeyCode.Space);
        }
        string[] names = GameObject.FindGameObjectsWithTag("NewObject").Select(go => go.name).OrderBy(n => n).ToArray();
        Assert.Equal(10, names.Length);
        Assert.Contains("Sphere10", names);
        Assert.DoesNotContain("Sphere11", names);

        Play.Key(KeyCode.Backspace);
        EngineHost.Step();
        Assert.Empty(GameObject.FindGameObjectsWithTag("NewObject"));
        Assert.Equal(0, Spawner.numberSpawned);
    }

    [Fact]
    public void MovementFollowsTheAxesAndLogsTheWeights()
    {
        List<string> log = new List<string>();
        Play.Load(Scenes.TERRAIN);
        Application.RegisterLogCallback((text, stack, type) => log.Add(text));
        Transform player = GameObject.Find("Player").transform;
        Input.SetAxis("Horizontal", 1f);
        Input.SetAxis("Vertical", 1f);
        Vector3 start = player.position;
        EngineHost.Run(1f);
        Assert.True(player.position.z > start.z + 4f);
        // Nothing is logged while moving. After stopping, the A and C weights are logged and x
        // ends at the rounded x plus 1, so 3.4 gives 4.
        Assert.DoesNotContain(log, l => l.StartsWith("A = "));

        Input.SetAxis("Horizontal", 0f);
        Input.SetAxis("Vertical", 0f);
        float x = player.position.x;
        EngineHost.Step();
        Assert.Contains(log, l => l.StartsWith("A = "));
        Assert.Contains(log, l => l.StartsWith("C = "));
        Assert.Equal(Mathf.Round(x) + 1f, player.position.x, 3);

        // Off the terrain the weights are read at its edge
        player.position = new Vector3(-50f, 0f, 600f);
        EngineHost.Step();
        Assert.Contains("C = 0.5", log);

        // The view stops pitching up at 90 degrees
        Input.SetAxis("Mouse Y", 1f);
        EngineHost.Run(1f);
        Assert.Equal(1f, player.TransformDirection(Vector3.forward).y, 3);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Play.Load(Scenes.TERRAIN);
        PauseMenu menu = GameObject.Find("PauseMenu").GetComponent<JSONPauseMenu>();
        // Escape toggles the pause. The first press sets time scale 0 and shows the pause GUI; the
        // second restores 1 and hides it.
        Play.Key(KeyCode.Escape);
        Assert.True(menu.paused);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(menu.pausedGUI.enabled);
        Play.Key(KeyCode.Escape);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(menu.pausedGUI.enabled);
    }
}
