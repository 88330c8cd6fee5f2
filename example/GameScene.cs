// Part of the example host: the game scene (build index 1). It holds the managers, the UI of the
// level screen, and the level prefab: a Location with the packed data of level Constants.levelIdx
// and its LevelController, as the level's prefab would. Mob and construction prefabs are
// registered as the prefab files would give them.
using System.Reflection;
using Lanneren.Mobarena;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds in this order: the camera, the manager singletons, the level object, then the UI
    /// root, whose panels the Build helpers complete one by one. AddDebugObjects then finds this
    /// camera and adds none.
    /// </summary>
    public static void BuildGame()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        GameObject managers = new GameObject("Managers");
        // The pool manager keeps each kind of pooled object under its own root, given here.
        PoolManager pools = managers.AddComponent<PoolManager>();
        pools.mobsParent = new GameObject("Mobs").transform;
        pools.towersParent = new GameObject("Towers").transform;
        pools.projectilesParent = new GameObject("Projectiles").transform;
        pools.effectsParent = new GameObject("Effects").transform;
        pools.skillsParent = new GameObject("Skills").transform;
        pools.helpersParent = new GameObject("Helpers").transform;
        managers.AddComponent<BankManager>();
        managers.AddComponent<DefenceManager>();
        managers.AddComponent<SurvivalModeManager>();
        managers.AddComponent<SpawnManager>();
        managers.AddComponent<TimeController>();
        managers.AddComponent<SoundManager>();
        managers.AddComponent<InteractiveManager>();
        managers.AddComponent<SealingManager>();

        // With Constants.levelIdx 2, the object is "Level2" and its data comes from the TextAsset
        // at "Levels/Level2".
        GameObject level = new GameObject("Level" + Constants.levelIdx);
        LevelController levelController = level.AddComponent<LevelController>();
        levelController.goldEasy = 300;
        levelController.goldNormal = 250;
        levelController.goldHard = 200;
        levelController.initialHealth = 10;
        levelController.waveBonus = 20;
        levelController.refundPercent = 0.6f;
        Location location = level.AddComponent<Location>();
        // Location's fields are private, so SetField writes them; a name that doesn't match
        // exactly fails there.
        SetField(location, "levelController", levelController);
        SetField(location, "width", 40);
        SetField(location, "height", 20);
        // Resources.Load returns null when no such asset exists, and reading .bytes then throws,
        // so the level file must be present.
        SetField(location, "locationDataArray", Resources.Load<TextAsset>("Levels/Level" + Constants.levelIdx).bytes);

        // The cast picks the Transform overload of Ui.Add; a null parent leaves the UI root at the
        // top of the hierarchy.
        UIRoot root = Ui.Add<UIRoot>((Transform)null, "UI");
        LevelScreen screen = Ui.Add<LevelScreen>(root, "LevelScreen");
        screen.uiRoot = root;
        // Both end panels start hidden.
        screen.losePanel.gameObject.SetActive(false);
        screen.winPanel.gameObject.SetActive(false);
        screen.losePanel.gameObject.AddComponent<UIPanel>();
        Ui.Add<UILabel>(screen.losePanel, "labelTitle").text = "DEFEAT";
        WinPanel win = screen.winPanel;
        win.gameObject.AddComponent<UIPanel>();
        Ui.Add<UILabel>(win, "labelTitle").text = "VICTORY";
        win.goldStarIconName = "star_gold";
        win.grayStarIconName = "star_gray";
        // The win panel carries its own upgrade screen, built like the menu's and then hidden.
        BuildUpgrades(win.upgradeScreenPanel);
        win.upgradeScreenPanel.gameObject.SetActive(false);
        win.starIcons = new UISprite[3];
        for (int i = 0; i < 3; ++i)
        {
            win.starIcons[i] = Ui.Add<UISprite>(win, "star" + (i + 1));
        }
        // The helpers spread over the partial class fill the remaining parts of the screen and the
        // root.
        BuildBuildingMenu(screen);
        BuildControls(screen);
        BuildSkills(screen);
        BuildTutorial(root);
        BuildTooltips(root);
        AddDebugObjects(root.transform);
    }

    /// <summary>
    /// Mob figures (health, speed, armour, reward) as the mob prefabs hold them.
    /// </summary>
    private static void RegisterLevelPrefabs()
    {
        // Arguments run health, speed, armour, gold: a Goblin has 30 health, speed 2, no armour
        // and gives 5 gold.
        Mob(MobTypes.Goblin, 30f, 2f, ArmorTypes.Unarmored, 5);
        Mob(MobTypes.GoblinWarrior, 60f, 1.5f, ArmorTypes.Armored, 8);
        // Mob returns the GameObject, so extra components such as Swimming can be added to the
        // prefab in the same line.
        Mob(MobTypes.Lizard, 40f, 2f, ArmorTypes.Unarmored, 6).AddComponent<Swimming>();
        Mob(MobTypes.Bat, 20f, 3f, ArmorTypes.Unarmored, 4).AddComponent<Flying>();
        // The boss is also flagged on its Mob component, reached through GetComponent.
        Mob(MobTypes.GoblinChieftain, 300f, 1f, ArmorTypes.Boss, 50).GetComponent<Mob>().isBoss = true;
        Construction<ConstructionSite>(ConstructionTypes.ConstructionSite);
        Construction<Sealing>(ConstructionTypes.Sealing).GetComponent<Sealing>().price = 50;
        Construction<ResourceField>(ConstructionTypes.ResourceField).GetComponent<ResourceField>().production = 1f;
    }

    private static GameObject Mob(MobTypes aType, float aHealth, float aSpeed, ArmorTypes anArmor, int aGold)
    {
        GameObject prefab = EngineHost.CreatePrefab(aType.ToString());
        prefab.layer = 10;
        prefab.AddComponent<SphereCollider>();
        Mob mob = prefab.AddComponent<Mob>();
        mob.mobType = aType;
        mob.maxHealth = aHealth;
        mob.speed = aSpeed;
        mob.armorType = anArmor;
        mob.gold = aGold;
        // The health bar is a child object of the prefab, linked to its Mob.
        mob.healthBar = Ui.Add<MobHealthBar>(prefab.transform, "HealthBar");
        // The key is the folder plus the enum name, e.g. "Prefabs/Mobs/Bat".
        EngineHost.RegisterPrefab("Prefabs/Mobs/" + aType, prefab);
        return prefab;
    }

    private static GameObject Construction<T>(ConstructionTypes aType) where T : Component
    {
        GameObject prefab = EngineHost.CreatePrefab(aType.ToString());
        prefab.AddComponent<BoxCollider>();
        prefab.AddComponent<T>();
        // The same scheme gives "Prefabs/Constructions/Sealing" for the sealing.
        EngineHost.RegisterPrefab("Prefabs/Constructions/" + aType, prefab);
        return prefab;
    }

    /// <summary>
    /// Sets a serialized private field, as the inspector does.
    /// </summary>
    private static void SetField(object aTarget, string aName, object aValue)
    {
        // Only non-public instance fields match, and a private field declared in a base class is
        // not found. In that case GetField returns null and SetValue throws
        // NullReferenceException.
        aTarget.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(aTarget, aValue);
    }
}
