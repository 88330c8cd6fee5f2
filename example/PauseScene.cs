// Part of the example host: the pause scene, loaded additively over the game scene.
using UnityEngine;

public static partial class Scenes
{
    public static void BuildPause()
    {
        Ui.Add<UIRoot>((Transform)null, "PauseUI");
    }
}
