// Part of the example host: the game scene (build index 1) that plays the level Constants.levelIdx.
using UnityEngine;

public static partial class Scenes
{
    public static void BuildGame()
    {
        Ui.Add<UIRoot>((Transform)null, "UI");
    }
}
