// Part of the example host: the options, upgrade and help screens of the menu and the prefabs they load.
using UnityEngine;

public static partial class Scenes
{
    private static void BuildMenuScreens(MainScreenPanel aMain)
    {
        // Options: checkboxes on the base page, popups on the advanced one.
        OptionScreenPanel options = aMain.panelOptions.GetComponent<OptionScreenPanel>();
        options.checkboxSound.transform.parent = options.checkboxMusic.transform.parent = options.baseOptions.transform;
        options.languagePopupList.transform.parent = options.qualityPopupList.transform.parent = options.advancedOptions.transform;
        options.labelTrigger.transform.parent = options.buttonTrigger.transform;
        options.checkboxSound.spriteOn.spriteName = options.checkboxMusic.spriteOn.spriteName = "checked";
        options.advancedOptions.active = false;

        BuildUpgrades(aMain.panelUpgrade.GetComponent<UpgradeScreenPanel>());
        BuildHelp(aMain.panelHelp.GetComponent<HelpScreenPanel>());
        // Their set-up reads the loaded data, so they start hidden.
        aMain.panelUpgrade.gameObject.active = aMain.panelHelp.gameObject.active = false;
    }

    /// <summary>
    /// Completes a filled upgrade panel (menu and win panel): the window's level rows; the buttons come from prefabs.
    /// </summary>
    public static void BuildUpgrades(UpgradeScreenPanel aPanel)
    {
        UpgradeWindow window = aPanel.upgradeWindow;
        window.upgradeLabels = new UpgradeLabel[3];
        for (int i = 0; i < 3; i++)
        {
            UpgradeLabel row = window.upgradeLabels[i] = Ui.Add<UpgradeLabel>(window, "Level" + (i + 1));
            row.lockIcon.spriteName = "lock";
        }
        window.gameObject.active = false;
        EngineHost.RegisterPrefab("Prefabs/UI/TowerUpgradeButton", UpgradeButton<TowerUpgradeButton>());
        EngineHost.RegisterPrefab("Prefabs/UI/SkillUpgradeButton", UpgradeButton<SkillUpgradeButton>());
    }

    /// <summary>
    /// Completes a filled help panel: pages, tower buttons, overlay and its mob label prefab (menu and pause scene).
    /// The paragraph prefab of the overlay is registered with the tooltip prefabs (Tooltips.cs).
    /// </summary>
    public static void BuildHelp(HelpScreenPanel aHelp)
    {
        aHelp.labelNoAttackers.transform.parent = aHelp.mobLabelsGrid.transform.parent = aHelp.attackersOverlay.transform;
        aHelp.labelSwitcher.transform.parent = aHelp.buttonSwitcher.transform;
        HelpOverlayPanel overlay = aHelp.overlayPanel;
        overlay.objectInfo.paragrafPrefabName = "Prefabs/UI/Paragraf";
        overlay.gameObject.active = false;
        // The towers of the tree
        foreach (TowerTypes type in new[] { TowerTypes.ArrowTower1, TowerTypes.ArrowTower2, TowerTypes.ArrowTower3,
            TowerTypes.CannonTower1, TowerTypes.CannonTower2, TowerTypes.MageTower1, TowerTypes.MageTower2 })
        {
            HelpTowerButton button = AddWith<HelpTowerButton>(aHelp.towersOverlay.transform, type.ToString(), b => { b.towerType = type; b.overlayPanel = overlay; });
            button.gameObject.AddComponent<BoxCollider>();
            UIImageButton image = button.GetComponent<UIImageButton>();
            image.target = Ui.Add<UISprite>(button, "icon");
            image.target.spriteName = image.normalSprite = type.ToString();
            button.lockIcon.spriteName = "lock";
        }

        GameObject label = EngineHost.CreatePrefab("HelpMobLabel");
        Ui.Fill(label.AddComponent<HelpMobLabel>());
        EngineHost.RegisterPrefab("Prefabs/UI/HelpMobLabel", label);
    }

    private static GameObject UpgradeButton<T>() where T : UpgradeButton
    {
        GameObject prefab = EngineHost.CreatePrefab(typeof(T).Name);
        prefab.AddComponent<BoxCollider>();
        T button = prefab.AddComponent<T>();
        Ui.Fill(button);
        button.lockIcon.spriteName = "lock";
        return prefab;
    }
}
