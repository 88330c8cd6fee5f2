// Part of the example host: the radial building menu, its button and paragraph prefabs and its helpers.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Completes the filled building menu of the level screen, then registers the menu's button,
    /// paragraph and game-helper prefabs; BuildGame calls it once the screen exists.
    /// </summary>
    static partial void BuildBuildingMenu(LevelScreen aScreen)
    {
        BuildingMenuPanel menu = aScreen.buildinMenuPanel;
        // Putting the buttons and the background circle under the overlay lets the single
        // SetActive(false) below hide them with it.
        menu.buttonsParent.parent = menu.overlayBackground.transform.parent = menu.overlay.transform;
        menu.overlayBackground.transform.localScale = new Vector3(200f, 200f, 1f);
        menu.overlayBackground.AddComponent<UISprite>().spriteName = "menu_circle";
        menu.touchMarker.AddComponent<UISprite>().spriteName = "touch_marker";
        menu.buttonsCircleStartAngle = 90f;
        menu.minZoomSize = 7f;
        menu.zoomingTime = 0.5f;
        menu.info.paragrafPrefabName = "Prefabs/UI/Paragraf";
        // One blank clip serves all five menu sounds.
        menu.onBuildSound = menu.onUpgradeSound = menu.onSellSound = menu.onSealSound = menu.onOccupySound = new AudioClip();
        menu.overlay.SetActive(false);
        menu.touchMarker.SetActive(false);
        menu.info.gameObject.SetActive(false);
        MenuButton<BuildButton>(EventListener.Types.BuildButton);
        MenuButton<SellButton>(EventListener.Types.SellButton);
        MenuButton<SealButton>(EventListener.Types.SealButton);
        // ResourceButton gets the Common listener type rather than one of its own.
        MenuButton<ResourceButton>(EventListener.Types.Common);
        Prefab<Paragraf>("Prefabs/UI/");
        // Prefab hands back the registered component, so the range's materials and tween time are
        // set on the prefab itself.
        TowerRange range = Prefab<TowerRange>("Prefabs/GameHelper/");
        range.solidMaterial = new Material();
        range.dashedMaterial = new Material();
        range.tweenDuration = 0.2f;
        Prefab<TowerMarker>("Prefabs/GameHelper/").tweenDuration = 0.5f;
    }

    private static void MenuButton<T>(EventListener.Types aType) where T : BuildingMenuButton
    {
        T button = Prefab<T>("Prefabs/UI/");
        // The collider lets the button get touches; the icon sprite takes the class name, e.g.
        // "SellButton", and the highlight starts off.
        button.gameObject.AddComponent<BoxCollider>();
        button.gameObject.AddComponent<EventListener>().Type = aType;
        button.spriteIcon.spriteName = typeof(T).Name;
        button.spriteHighlight.spriteName = "button_highlight";
        button.spriteHighlight.enabled = false;
    }

    // A prefab named after its component, its fields filled; a helper's geometry gets a renderer.
    private static T Prefab<T>(string aFolder) where T : Component
    {
        GameObject prefab = EngineHost.CreatePrefab(typeof(T).Name);
        T component = prefab.AddComponent<T>();
        Ui.Fill(component);
        Transform geometry = prefab.transform.Find("geometry");
        if (geometry != null)
        {
            geometry.gameObject.AddComponent<MeshRenderer>();
        }
        // The key is the folder plus the class name, so Paragraf lands at "Prefabs/UI/Paragraf",
        // the path the menu info was given above.
        EngineHost.RegisterPrefab(aFolder + typeof(T).Name, prefab);
        return component;
    }
}
