// Part of the example host: the menu scene (build index 0), as its scene file would build it.
using System;
using UnityEngine;

public static partial class Scenes
{
    public static void BuildMenu()
    {
        UIRoot root = Ui.Add<UIRoot>((Transform)null, "UI");
        MainScreenPanel main = Ui.Add<MainScreenPanel>(root, "MainScreen");
        main.gameObject.active = false;

        // Intro over a black screen; its error window sits beside it.
        FadingPanel black = Ui.Add<FadingPanel>(root, "BlackScreen");
        IntroScreen intro = AddWith<IntroScreen>(root, "Intro", i => { i.blackScreenPanel = black; i.mainScreenPanel = main; });
        black.fadeSpeed = intro.fadeSpeed = 2f;
        black.GetComponent<UIPanel>().alpha = intro.GetComponent<UIPanel>().alpha = 0f;
        intro.blackScreenFadeDelay = 0.5f;
        intro.playMenuMusicDelay = 1f;
        new GameObject("Music").AddComponent<SoundManager>().audio.clip = new AudioClip { name = "MenuMusic" };
        intro.errorWindow.transform.parent = root.transform;
        intro.errorWindow.AddComponent<UILabel>().text = "Loading failed";
        intro.errorWindow.active = false;
        intro.progressBarSlider.transform.parent = intro.progressBarLabel.transform.parent = intro.progressBar.transform;
        // The progress bar draws by its own panel, shown by LoadingBundles
        intro.progressBar.AddComponent<UIPanel>();
        intro.progressBar.active = false;

        // Slots with the remove dialog.
        DialogPanel dialog = Ui.Add<DialogPanel>(root, "Dialog");
        dialog.gameObject.active = false;
        main.slotButtons = new SlotButton[3];
        for (int i = 0; i < 3; i++)
        {
            SlotButton slot = main.slotButtons[i] = AddWith<SlotButton>(main.panelSlots, "Slot" + (i + 1), s => { s.mainScreenPanel = main; s.dialogPanel = dialog; });
            slot.profileIndex = i;
            slot.labelSlot.transform.parent = slot.emptyFrame.transform;
            slot.labelLevel.transform.parent = slot.labelExperience.transform.parent = slot.usedFrame.transform;
        }

        // The bottom bar, shown with the level selection: the difficulty buttons with their labels, Upgrade and Help.
        DifficultyButton[] difficulties = { main.buttonEasy, main.buttonNormal, main.buttonHard };
        BottomScreenPanel bottom = main.panelDifficulties.AddComponent<BottomScreenPanel>();
        bottom.buttonEasy = main.buttonEasy.GetComponent<UIButton>();
        bottom.buttonNormal = main.buttonNormal.GetComponent<UIButton>();
        bottom.buttonHard = main.buttonHard.GetComponent<UIButton>();
        bottom.panelUpgrade = main.panelUpgrade.gameObject;
        bottom.panelHelp = main.panelHelp.gameObject;
        Ui.Fill(bottom);
        for (int i = 0; i < 3; i++)
        {
            difficulties[i].difficultyType = (DifficultyTypes)i;
            difficulties[i].background.spriteName = "selected";
            difficulties[i].gameObject.AddComponent<BoxCollider>();
            difficulties[i].transform.parent = main.panelDifficulties.transform;
        }
        bottom.labelEasy.text = "Easy";
        bottom.labelNormal.text = "Normal";
        bottom.labelHard.text = "Hard";

        // World map with its overlay (the map window) and top bar.
        MapOverlayPanel overlay = main.panelMapWindow.gameObject.AddComponent<MapOverlayPanel>();
        Ui.Fill(overlay);
        overlay.worldMapMaterial = new Material();
        overlay.worldButtonsDragablePanel.transform.parent = overlay.worldButtonsPanel.transform;
        overlay.worldButtonsGrid.transform.parent = overlay.worldButtonsDragablePanel.transform;
        for (int i = 1; i <= 2; i++)
        {
            LevelButton(new GameObject("Level" + i), i).transform.parent = overlay.forestButtonsPanel.transform;
        }
        EngineHost.RegisterPrefab("Prefabs/UI/MapOverlayButton", LevelButton(EngineHost.CreatePrefab("MapOverlayButton"), 0).gameObject);
        WorldMapPanel map = main.panelWorldMap.gameObject.AddComponent<WorldMapPanel>();
        map.regionOverlayPanel = overlay;
        Ui.Fill(map);
        AddWith<TopScreenPanel>(map, "TopBar", t => { t.panelShop = main.panelShop.gameObject; t.panelOptions = main.panelOptions.gameObject; });

        // The screens of the menu.
        Ui.Fill(main.panelShop.gameObject.AddComponent<ShopScreenPanel>());
        Ui.Fill(main.panelOptions.gameObject.AddComponent<OptionScreenPanel>());
        Ui.Add<LocalizedTexture>(main.panelOptions, "OptionsTitle");
        Ui.Fill(main.panelUpgrade.gameObject.AddComponent<UpgradeScreenPanel>());
        Ui.Fill(main.panelHelp.gameObject.AddComponent<HelpScreenPanel>());
        BuildMenuScreens(main);
        AddDebugObjects(root.transform);
    }

    /// <summary>
    /// New object with the component under aParent; aSet wires fields that point elsewhere before the rest are filled.
    /// </summary>
    private static T AddWith<T>(Component aParent, string aName, Action<T> aSet) where T : Component
    {
        GameObject go = new GameObject(aName);
        go.transform.parent = aParent.transform;
        T component = go.AddComponent<T>();
        aSet(component);
        Ui.Fill(component);
        return component;
    }

    // A level button of the map, as the button prefab holds it.
    private static MapOverlayButton LevelButton(GameObject aButton, int aLevelNumber)
    {
        aButton.AddComponent<BoxCollider>();
        aButton.AddComponent<UIDragPanelContents>();
        MapOverlayButton button = aButton.AddComponent<MapOverlayButton>();
        Ui.Fill(button);
        button.levelNumber = aLevelNumber;
        button.goldStarSpriteName = "star_gold";
        button.grayStarSpriteName = "star_gray";
        button.lockIcon.spriteName = "lock";
        button.starSprites = new UISprite[3];
        for (int i = 0; i < 3; i++)
        {
            button.starSprites[i] = Ui.Add<UISprite>(button, "Star" + (i + 1));
        }
        return button;
    }
}
