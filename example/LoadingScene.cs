// Part of the example host: the loading scene (build index 4) that LoadingScreen.LoadLevel opens; it outlives the load.
using UnityEngine;

public static partial class Scenes
{
    public static void BuildLoading()
    {
        LoadingScreen screen = Ui.Add<LoadingScreen>((Transform)null, "LoadingScreen");
        screen.gameObject.AddComponent<UIRoot>();
        screen.gameObject.AddComponent<DoNotDestroy>();
        screen.fadingTime = 0.5f;
        screen.label.text = "Loading";
    }
}
