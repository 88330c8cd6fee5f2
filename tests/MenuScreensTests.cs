/*
 * Drives the main menu screens through simulated clicks on a started game whose saves live in a
 * random temporary folder. Start points the data path there, optionally deletes the settings file,
 * starts the game, saves a slot-1 profile with 12 experience and a met goblin, and picks that
 * slot. Every test therefore begins with that profile chosen. Click sends a click and then steps
 * the engine once so the screen reacts before the asserts. Tests that change global settings
 * (language, ad-free, music) set them back at the end, because later tests read the same statics.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuScreensTests
{
    /// <summary>
    /// One random folder per test run, shared by every test in the class, so these saves are kept
    /// apart from other runs.
    /// </summary>
    private static readonly string SAVES = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    // A start (settings and data read again, settings fresh unless kept), slot 1 with 12 experience and a met goblin chosen.
    private static void Start(bool aKeepSettings = false)
    {
        Application.persistentDataPath = SAVES;
        if (!aKeepSettings)
        {
            // Deleting the settings file makes the start use default settings. A restart that
            // keeps the file checks what was stored.
            File.Delete(Path.Combine(Application.persistentDataPath, "Settings.ser"));
        }
        Play.Start();
        Profile profile = new Profile { experience = 12 };
        profile.metMobs.Add(MobTypes.Goblin);
        profile.Save();
        // Three seconds run past the intro so the slots can take clicks.
        EngineHost.Run(3f);
        Click("panelSlots/Slot1");
    }

    private static bool Click(string aPath)
    {
        // The flag tells whether the clicked object took the click. Tests use it to tell enabled
        // buttons from locked ones.
        bool taken = UICamera.Click(Find(aPath));
        EngineHost.Step();
        return taken;
    }

    private static GameObject Find(string aPath)
    {
        return EngineHost.Find("UI/MainScreen/" + aPath);
    }

    private static string Text(string aPath)
    {
        return Find(aPath).GetComponent<UILabel>().text;
    }

    [Fact]
    public void ChosenLanguageChangesTheLabels()
    {
        Start();
        try
        {
            Click("panelWorldMap/TopBar/buttonOptions");
            Click("panelOptions/buttonTrigger");
            Find("panelOptions/advancedOptions/languagePopupList").GetComponent<UIPopupList>().selection = "Russian";
            EngineHost.Step();
            Assert.Equal("Основные", Text("panelOptions/buttonTrigger/labelTrigger"));
            Assert.Equal("Пустой слот", Text("panelSlots/Slot2/emptyFrame/labelSlot"));
            Click("panelOptions/buttonBack");
            Assert.False(Find("panelOptions").activeSelf);
        }
        finally
        {
            // Reset in finally so that a failed assert doesn't leave later tests with Russian
            // labels.
            LocalizationController.currentLanguageKey = MainSettings.Language = "English";
        }
    }

    [Fact]
    public void TheUnpaidStoreBuysNothingAndOnlyAPaidOneDoes()
    {
        Start();
        Click("panelWorldMap/TopBar/buttonShop");
        Assert.Equal(1f, Find("panelShop").GetComponent<UIPanel>().alpha);
        // Without a paid answer the buy button still takes the click, but neither the purchase nor
        // the reset takes effect. Ad-free stays off and experience stays at 12.
        Assert.True(Click("panelShop/buttonBuyAdFree"));
        Click("panelShop/buttonShopReset");
        Assert.False(MainSettings.AdFree);
        Assert.Equal(12, Profile.Load(0).experience);

        // The binding answers paid only around these two clicks and then goes back to unpaid for
        // other tests. With it, ad-free is set and the reset clears experience to 0.
        StoreKitBinding.answerPaid = true;
        Click("panelShop/buttonBuyAdFree");
        Click("panelShop/buttonShopReset");
        StoreKitBinding.answerPaid = false;
        Assert.True(MainSettings.AdFree);
        Assert.Equal(0, Profile.Load(0).experience);
        MainSettings.AdFree = false;
        Click("panelShop/buttonBack");
        Assert.False(Find("panelShop").activeSelf);
        Assert.True(Find("panelWorldMap").activeSelf);
    }

    [Fact]
    public void BuyingALevelSpendsExperienceAndUpgradesTheNextGamesTowerOnlyWithEnoughExperience()
    {
        Start();
        Click("panelDifficulties/buttonUpgrade");
        Click("panelUpgrade/towersGrid/ArrowTower");
        Click("panelUpgrade/upgradeWindow/Level1/buttonUpgrade");
        // With 12 experience the first level is bought, leaving 7. The second costs 10 and is
        // refused, so both the label and the save show 7.
        Click("panelUpgrade/upgradeWindow/Level2/buttonUpgrade"); // costs 10
        Assert.Equal("Experience: 7", Text("panelUpgrade/labelExperience"));
        Assert.Equal(7, Profile.Load(0).experience);
        Click("panelUpgrade/buttonBack");
        Assert.False(Find("panelUpgrade").activeSelf);

        // Base damage is read before the game load. The test expects a level-1 arrow tower taken
        // from the pool to deal 2 more.
        float damage = TowerManager.GetAttributes(TowerTypes.ArrowTower1).damageValue;
        Constants.levelIdx = 1;
        Play.Load(Scenes.GAME);
        Assert.Equal(damage + 2f, PoolManager.Spawn(TowerTypes.ArrowTower1).Attributes.damageValue);
    }

    [Fact]
    public void HelpShowsMetMobsAndOpenTowersOnly()
    {
        Start();
        Click("panelDifficulties/buttonHelp");
        Click("panelHelp/attackersOverlay/mobLabelsGrid/Goblin/button");
        // The goblin is listed because the profile has met it. The arrow tower's info shows a cost
        // of 70, and the unopened second arrow tower does not take a click.
        Assert.Equal("Goblin", Text("panelHelp/overlayPanel/title"));

        Click("panelHelp/buttonSwitcher");
        Click("panelHelp/towersOverlay/ArrowTower1");
        Assert.Equal("Arrow Tower", Text("panelHelp/overlayPanel/title"));
        Assert.Contains("[FFFFFF]70[-] cost", Find("panelHelp/overlayPanel/objectInfo").GetComponentsInChildren<UILabel>().Select(l => l.text));
        Click("panelHelp/overlayPanel/buttonClose");
        Assert.False(Click("panelHelp/towersOverlay/ArrowTower2"));
        Click("panelHelp/buttonBack");
        Assert.False(Find("panelHelp").activeSelf);
    }

    [Fact]
    public void SettingsSurviveARestart()
    {
        // Quality is set to 4 before each start, so the 2 read after the restart can only come
        // from the saved "Simple" choice.
        QualitySettings.SetQualityLevel(4);
        Start();
        Assert.Equal(4, QualitySettings.GetQualityLevel());
        Click("panelWorldMap/TopBar/buttonOptions");
        Click("panelOptions/baseOptions/checkboxMusic");
        Assert.False(EngineHost.Find("Music").GetComponent<AudioSource>().isPlaying);
        Find("panelOptions/advancedOptions/qualityPopupList").GetComponent<UIPopupList>().selection = "Simple";

        QualitySettings.SetQualityLevel(4);
        // This start keeps the settings file, so music off and the quality choice must be read
        // back from it.
        Start(true);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.False(Find("panelOptions/baseOptions/checkboxMusic").GetComponent<ImageCheckbox>().IsChecked);
        Assert.Equal("Simple", Text("panelOptions/advancedOptions/qualityPopupList/textLabel"));
        // Music is turned back on because the setting is shared static state.
        MainSettings.Music = true;
    }
}
