// Part of the example host: the menu scene (build index 0), as its scene file would build it.
using UnityEngine;

public static partial class Scenes
{
    public static void BuildMenu()
    {
        UIRoot root = Ui.Add<UIRoot>((Transform)null, "UI");
        Ui.Add<MainScreenPanel>(root, "MainScreen");
    }
}
