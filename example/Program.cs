// The example host: does what the Unity player and the scene files would do for the game's scripts.
// It registers the scenes and prefabs, runs frames and feeds input read from standard input, one
// command a line, and prints what the screen shows after each command. No game rule lives here.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Scenes.RegisterAll();
        string scene = args.Length > 0 ? args[0] : Scenes.MENU;
        if (scene == Scenes.GAME)
        {
            // The game's data loads at the intro of the menu scene, as on every start of the game.
            Application.LoadLevel(Scenes.MENU);
            while (EngineHost.Find("UI/Intro").activeSelf && !EngineHost.Find("UI/errorWindow").activeSelf && EngineHost.Errors.Count == 0)
            {
                EngineHost.Step();
            }
        }
        Application.LoadLevel(scene);
        EngineHost.Step();
        Screen2Text.Print();
        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            if (line == "quit")
            {
                break;
            }
            try
            {
                if (Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                {
                    Screen2Text.Print();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        return 0;
    }

    /// <summary>
    /// Carries out one command; returns whether the screen is printed after it.
    /// </summary>
    public static bool Run(string[] aWords)
    {
        switch (aWords[0])
        {
            case "click": Input(aWords, go => UICamera.Click(go)); break;
            case "press": Input(aWords, go => UICamera.Press(go, true)); break;
            case "release": Input(aWords, go => UICamera.Press(go, false)); break;
            case "hover": Input(aWords, go => UICamera.Hover(go, aWords[2] == "on")); break;
            case "drag": Input(aWords, go => UICamera.Drag(go, new Vector2(Number(aWords[2]), Number(aWords[3])))); break;
            case "select": Input(aWords, go =>
            {
                // A click on an item of the open popup list: it becomes the selection
                UIPopupList list = go.GetComponent<UIPopupList>();
                string item = string.Join(" ", aWords, 2, aWords.Length - 2);
                if (list == null || !go.activeInHierarchy || !list.items.Contains(item))
                {
                    return false;
                }
                list.selection = item;
                return true;
            }); break;
            case "key": UnityEngine.Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), aWords[1], true)); EngineHost.Step(); break;
            case "axis": UnityEngine.Input.SetAxis(string.Join(" ", aWords, 1, aWords.Length - 2), Number(aWords[^1])); break;
            case "wait": EngineHost.Run(Number(aWords[1])); break;
            case "load": Application.LoadLevel(aWords[1]); EngineHost.Step(); break;
            case "show": break;
            default: Console.WriteLine("unknown command: " + aWords[0]); return false;
        }
        return true;
    }

    private static void Input(string[] aWords, Func<GameObject, bool> anInput)
    {
        GameObject target = EngineHost.Find(aWords[1]);
        if (target == null)
        {
            Console.WriteLine("no object " + aWords[1]);
        }
        else if (!anInput(target))
        {
            Console.WriteLine(aWords[1] + " takes no input");
        }
        EngineHost.Step();
    }

    private static float Number(string aText)
    {
        return float.Parse(aText, CultureInfo.InvariantCulture);
    }
}
