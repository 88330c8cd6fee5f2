// Part of the example host: the tutorial screen of the game scene, its panels' and the tutorial helpers' prefabs.
using UnityEngine;

public static partial class Scenes
{
    static partial void BuildTutorial(UIRoot aRoot)
    {
        // The tutorial screen sits under the UI root passed in, and both of its fades take 0.3
        // seconds.
        TutorialScreen screen = Ui.Add<TutorialScreen>(aRoot, "TutorialScreen");
        screen.darkenedBackground.spriteName = "black";
        screen.fadeInTime = screen.fadeOutTime = 0.3f;
        screen.timeOfStartBlock = 0.5f;
    }

    static partial void RegisterTutorialPrefabs()
    {
        // Each helper prefab is registered under its folder plus its class name, so this one
        // becomes Prefabs/UI/TutorialDialog.
        TutorialDialog dialog = HelperPrefab<TutorialDialog>("Prefabs/UI/");
        dialog.tweenDuration = 0.3f;
        // A UISprite is added on the object behind sheetWindowBackground to carry the window's
        // sprite.
        dialog.sheetWindowBackground.gameObject.AddComponent<UISprite>().spriteName = "tutorial_window";
        // Continue takes its label from the Tutorial group, while Restart and Quit reuse the HUD
        // group's words.
        TutorialButton(dialog.buttonContinue, EventListener.Types.TutorialContinueButton, "Tutorial", "Continue");
        TutorialButton(dialog.buttonRestart, EventListener.Types.TutorialRestartButton, "HUD", "Restart");
        TutorialButton(dialog.buttonQuit, EventListener.Types.TutorialQuitButton, "HUD", "Quit");
        TutorialHint hint = HelperPrefab<TutorialHint>("Prefabs/UI/");
        hint.tweenDuration = 0.3f;
        hint.windowBackground.gameObject.AddComponent<UISprite>().spriteName = "hint_window";
        TutorialPointer pointer = HelperPrefab<TutorialPointer>("Prefabs/UI/");
        pointer.tweenDuration = 0.5f;
        pointer.arrow.gameObject.AddComponent<UISprite>().spriteName = "arrow";

        // The tower pointer and the swap target go under Prefabs/GameHelper/ instead of
        // Prefabs/UI/.
        TowerPointer towerPointer = HelperPrefab<TowerPointer>("Prefabs/GameHelper/");
        towerPointer.tweenDuration = 0.5f;
        towerPointer.geometry.gameObject.AddComponent<UISprite>().spriteName = "tower_pointer";
        SwapTarget swapTarget = HelperPrefab<SwapTarget>("Prefabs/GameHelper/");
        // The swap target's geometry gets a MeshRenderer rather than a sprite; it rotates over 2
        // seconds and scales over 0.5 seconds.
        swapTarget.geometry.gameObject.AddComponent<MeshRenderer>();
        swapTarget.tweenRotateDuration = 2f;
        swapTarget.tweenScaleDuration = 0.5f;
    }

    /// <summary>
    /// Creates a prefab named after T, adds T, lets Ui.Fill populate it and registers it; callers
    /// then configure the returned component.
    /// </summary>
    private static T HelperPrefab<T>(string aFolder) where T : Component
    {
        GameObject prefab = EngineHost.CreatePrefab(typeof(T).Name);
        T component = prefab.AddComponent<T>();
        Ui.Fill(component);
        EngineHost.RegisterPrefab(aFolder + typeof(T).Name, prefab);
        return component;
    }

    private static void TutorialButton(UIImageButton aButton, EventListener.Types aType, string aGroup, string aKey)
    {
        // Each button gets an EventListener of the given type and a Localized child named label,
        // whose group and key word are set from aGroup and aKey.
        aButton.gameObject.AddComponent<EventListener>().Type = aType;
        Localized label = Ui.Add<Localized>(aButton, "label");
        (label.groupName, label.keyWord) = (aGroup, aKey);
    }
}
