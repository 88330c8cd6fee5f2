/*
 * Covers the menu scene from start to level loading: slots, saving profiles, choosing difficulty,
 * removing slots, level locks and map stars. StartMenu points saves at a fixed temporary folder,
 * starts the game, removes the profiles of all three slots and saves level-3 profiles for the
 * given indexes before running past the intro. Each test therefore sees a known set of used slots.
 * Slot names count from 1 while profile indexes count from 0, so Slot3 is index 2. Click steps the
 * engine once after each click and returns whether the click was taken.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    private const string SLOTS = "UI/MainScreen/panelSlots/";
    private const string MAP = "UI/MainScreen/panelWorldMap";
    private const string DIFFICULTIES = "UI/MainScreen/panelDifficulties/";
    /// <summary>
    /// A fixed folder shared by every test here. StartMenu clears indexes 0 to 2 so that saves left
    /// by earlier tests don't count.
    /// </summary>
    private static readonly string SAVES = Path.Combine(Path.GetTempPath(), "MenuTests");

    // Menu scene with fresh saves (the given slots used), run past the intro.
    private static void StartMenu(params int[] aUsedSlots)
    {
        // A start reads the settings from these saves
        Application.persistentDataPath = SAVES;
        Play.Start();
        for (int i = 0; i < 3; i++)
        {
            Profile.Remove(i);
        }
        foreach (int slot in aUsedSlots)
        {
            // Each used slot gets level 3, which tells a used slot's label apart from a new
            // profile's level 1.
            new Profile { index = slot, level = 3 }.Save();
        }
        EngineHost.Run(3f);
    }

    private static bool Click(string aPath)
    {
        bool taken = UICamera.Click(EngineHost.Find(aPath));
        EngineHost.Step();
        return taken;
    }

    private static GameObject Find(string aPath)
    {
        return EngineHost.Find(aPath);
    }

    [Fact]
    public void StartLoadsTheDataAndShowsTheSlots()
    {
        // Cleared first so the non-null check proves that the start loaded the region data.
        RegionManager.regionsDictionary = null;
        StartMenu();
        Assert.NotNull(RegionManager.regionsDictionary);
        Assert.True(Chartboost.isInitialized);
        Assert.False(Find("UI/Intro").activeSelf);
        // The intro is hidden while its alpha is still about 1, compared to three decimals.
        Assert.Equal(1f, Find("UI/Intro").GetComponent<UIPanel>().alpha, 3);
        Assert.False(Find("UI/errorWindow").activeSelf);
        Assert.True(Find(SLOTS + "Slot1/emptyFrame").activeInHierarchy);
        Assert.False(Find(MAP).activeInHierarchy);
        Assert.True(Find("Music").GetComponent<AudioSource>().isPlaying);

        // Leaving the shop returns to the slot list, since no slot has been picked.
        Click("UI/MainScreen/buttonShop");
        Click("UI/MainScreen/panelShop/buttonBack");
        Assert.True(Find(SLOTS + "Slot1").activeInHierarchy);
    }

    [Fact]
    public void EmptySlotMakesANewProfileAndAUsedOneShowsItsLevel()
    {
        StartMenu(2);
        Assert.Equal("Level 3", Find(SLOTS + "Slot3/usedFrame/labelLevel").GetComponent<UILabel>().text);
        Click(SLOTS + "Slot3");
        Assert.Equal(3, Profile.Current.level);

        // Brings the slot list back so another slot can be picked.
        Object.FindObjectOfType<MainScreenPanel>().ShowLevelSelectionScreen(false);
        // The empty Slot2 makes a new profile at index 1 with level 1, saves it and opens the
        // world map.
        Click(SLOTS + "Slot2");
        Assert.Equal(1, Profile.Current.index);
        Assert.Equal(1, Profile.Load(1).level);
        Assert.True(Find(MAP).activeInHierarchy);
    }

    [Fact]
    public void RemovingASlotAsksAndRemovesOnYesOnly()
    {
        StartMenu(0);
        Click(SLOTS + "Slot1");
        Object.FindObjectOfType<MainScreenPanel>().ShowLevelSelectionScreen(false);
        // Removal asks first through a dialog. No keeps the save. Yes deletes it, leaves the
        // current profile at level 1 and shows the slot as empty.
        Click(SLOTS + "Slot1/buttonRemove");
        Assert.True(Find("UI/Dialog").activeSelf);
        Click("UI/Dialog/buttonNo");
        Assert.False(Find("UI/Dialog").activeSelf);
        Assert.NotNull(Profile.Load(0));

        Click(SLOTS + "Slot1/buttonRemove");
        Click("UI/Dialog/buttonYes");
        Assert.Null(Profile.Load(0));
        Assert.Equal(1, Profile.Current.level);
        Assert.True(Find(SLOTS + "Slot1/emptyFrame").activeSelf);
    }

    [Fact]
    public void DifficultyKeepsOneSelectedAndIsStored()
    {
        StartMenu();
        Click(SLOTS + "Slot1");
        // A newly chosen difficulty takes the click and is stored in the slot's save at once. Only
        // the chosen button's background is shown.
        Assert.True(Click(DIFFICULTIES + "buttonHard"));
        Assert.Equal(DifficultyTypes.Hard, Profile.Load(0).difficulty);
        bool[] selected = new[] { "buttonEasy", "buttonNormal", "buttonHard" }
            .Select(b => Find(DIFFICULTIES + b + "/background").GetComponent<UISprite>().enabled).ToArray();
        Assert.Equal(new[] { false, false, true }, selected);

        // Clicking the difficulty that is already chosen is not taken, and its label stays shown.
        Assert.False(Click(DIFFICULTIES + "buttonHard"));
        Assert.True(Find(DIFFICULTIES + "labelHard").GetComponent<UILabel>().enabled);
        Click(DIFFICULTIES + "buttonEasy");
        Assert.Equal(DifficultyTypes.Easy, Profile.Load(0).difficulty);
        Assert.True(Find(DIFFICULTIES + "labelEasy").GetComponent<UILabel>().enabled);
        Assert.False(Find(DIFFICULTIES + "labelHard").GetComponent<UILabel>().enabled);
        Assert.False(Find(DIFFICULTIES + "buttonHard/background").GetComponent<UISprite>().enabled);
    }

    [Fact]
    public void LockedLevelDoesNotLoadAndAnOpenOneDoes()
    {
        StartMenu();
        Click(SLOTS + "Slot1");
        Click(MAP + "/buttonForest");
        const string LEVELS = "UI/MainScreen/panelMapWindow/forestButtonsPanel/";
        // On a fresh profile the forest's level 2 shows a lock and does not take the click, so the
        // menu scene stays loaded.
        Assert.True(Find(LEVELS + "Level2/lockIcon").GetComponent<UISprite>().enabled);
        Assert.False(Click(LEVELS + "Level2"));
        Assert.Equal(Scenes.MENU, Application.loadedLevelName);

        Assert.True(Click(LEVELS + "Level1"));
        // One second lets the game scene finish loading and the loading screen go away.
        EngineHost.Run(1f);
        Assert.Equal(Scenes.GAME, Application.loadedLevelName);
        Assert.Equal(1, Constants.levelIdx);
        Assert.Null(Find("LoadingScreen"));
    }

    [Fact]
    public void ProfileIsSavedAndReadBack()
    {
        // No scene is needed; only the data path is set before saving.
        Application.persistentDataPath = SAVES;
        Profile profile = new Profile { index = 2, experience = 7, difficulty = DifficultyTypes.Hard };
        // Setting 1 star after 3 is expected to keep 3 on read-back. The read profile also reports
        // level 2 and no stars on level 2.
        profile.SetStars(1, 3);
        profile.SetStars(1, 1);
        profile.towerUpgrades[TowerUpgradeTypes.MageTower] = 2;
        profile.metMobs.Add(MobTypes.Goblin);
        profile.Save();

        Profile read = Profile.Load(2);
        Assert.Equal(new[] { 3, 0, 2, 7 }, new[] { read.GetStars(1), read.GetStars(2), read.level, read.experience });
        Assert.Equal(2, read.index);
        Assert.Equal(DifficultyTypes.Hard, read.difficulty);
        Assert.Equal(2, read.towerUpgrades[TowerUpgradeTypes.MageTower]);
        Assert.Equal(new[] { MobTypes.Goblin }, read.metMobs);
        Profile.Remove(2);
        Assert.Null(Profile.Load(2));
    }

    [Fact]
    public void AllLevelsShowTheProfileStarsAndLocks()
    {
        StartMenu();
        Click(SLOTS + "Slot1");
        // Stars are set before the world map is opened, so its buttons show 2 gold stars and 1
        // gray for level 1.
        Profile.Current.SetStars(1, 2);
        Click(MAP + "/buttonWorld");
        // Only buttons in the world grid are kept: levels 1 and 2. Level 2 is unlocked and has no
        // stars.
        MapOverlayButton[] buttons = Find("UI/MainScreen/panelMapWindow").GetComponentsInChildren<MapOverlayButton>()
            .Where(b => b.transform.parent.name == "worldButtonsGrid").ToArray();
        Assert.Equal(new[] { 1, 2 }, buttons.Select(b => b.levelNumber));
        Assert.Equal(new[] { "star_gold", "star_gold", "star_gray" }, buttons[0].starSprites.Select(s => s.spriteName));
        Assert.False(buttons[1].lockIcon.enabled);
        Assert.All(buttons[1].starSprites, s => Assert.Equal("star_gray", s.spriteName));
    }
}
