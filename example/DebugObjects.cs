// Part of the example host: the debug and scene-component objects that the menu and game scenes
// hold (console, frame-rate readouts, screenshot key, rotating objects, prefab and resolution loaders).
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// BuildMenu and BuildGame both call this last with their UI root, so each scene gets the same
    /// set.
    /// </summary>
    public static void AddDebugObjects(Transform aRoot)
    {
        ConsolePanel console = Ui.Add<ConsolePanel>(aRoot, "Console");
        // NGUI sends touches only to objects with colliders, hence both the panel and its
        // background get one.
        console.gameObject.AddComponent<BoxCollider>();
        console.background.gameObject.AddComponent<BoxCollider>();
        // The offset is moved out from under the console to sit directly under the root.
        console.offset.parent = aRoot;
        console.transform.localPosition = new Vector3(0f, -500f, 0f);
        console.buttonLabel.text = "Console";

        Ui.Add<FrameRatePanel>(aRoot, "FrameRate");
        Ui.Add<HUDFPS>(aRoot, "FPS").gameObject.AddComponent<UILabel>();
        Ui.Add<TakeScreenshot>(aRoot, "Screenshot");
        // This object is not parented to aRoot, and each call creates another one.
        new GameObject("DoNotDestroy").AddComponent<DoNotDestroy>();

        GameObject panel = EngineHost.CreatePrefab("DebugPanel");
        panel.AddComponent<UILabel>().text = "debug panel";
        EngineHost.RegisterPrefab("Prefabs/UI/DebugPanel", panel);
        // The loader gets the very path registered just above.
        Ui.Add<UIPrefabLoader>(aRoot, "PrefabLoader").prefabName = "Prefabs/UI/DebugPanel";

        // Blank placeholder atlas and font; the screen is below the HD cut-off, so SD is loaded.
        GameObject atlas = EngineHost.CreatePrefab("AtlasSD");
        atlas.AddComponent<UIAtlas>();
        EngineHost.RegisterPrefab("UI/Atlases/AtlasSD", atlas);
        GameObject font = EngineHost.CreatePrefab("FontSD");
        font.AddComponent<UIFont>();
        EngineHost.RegisterPrefab("UI/Fonts/FontSD", font);
        UIResolutionController resolution = Ui.Add<UIResolutionController>(aRoot, "Resolution");
        // The SD names match the prefabs registered just above.
        resolution.atlases = new UIAtlasResolutions[] { new UIAtlasResolutions { prefabNameAtlasSD = "UI/Atlases/AtlasSD", prefabNameAtlasHD = "UI/Atlases/AtlasHD" } };
        resolution.fonts = new UIFontResolutions[] { new UIFontResolutions { prefabNameFontSD = "UI/Fonts/FontSD", prefabNameFontHD = "UI/Fonts/FontHD" } };

        // BuildGame makes its tagged camera first, so a camera is added here only for the menu
        // scene.
        if (Camera.main == null)
        {
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            // It stands 20 up and 10 back, turned to face the world origin.
            camera.transform.position = new Vector3(0f, 20f, -10f);
            camera.transform.LookAt(Vector3.zero);
        }
        Ui.Add<Rotate>(aRoot, "Rotate").ySpeed = 90f;
        RotateAround around = Ui.Add<RotateAround>(aRoot, "RotateAround");
        around.pivot = aRoot;
        around.speed = 45f;
        // It is placed 3 units along x from its pivot, aRoot.
        around.transform.localPosition = new Vector3(3f, 0f, 0f);
        Ui.Add<RotatePSVisible>(aRoot, "RotatePSVisible").ySpeed = 90f;
        Ui.Add<FaceCamera>(aRoot, "FaceCamera");
        Ui.Add<FaceCameraVertical>(aRoot, "FaceCameraVertical");
        SpawnPointer pointer = Ui.Add<SpawnPointer>(aRoot, "SpawnPointer");
        pointer.tweenDuration = 0.5f;
        pointer.distance = 2f;
        // Angle is set through its property, unlike the other fields.
        pointer.Angle = 90f;
    }
}
