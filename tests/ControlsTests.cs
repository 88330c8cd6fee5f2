/*
 * Loads level 1 of the game scene and clicks HUD and pause-menu buttons, checking Time.timeScale,
 * the panels, gold, waves and the saved sound settings. Hud starts a fresh profile and steps one
 * frame before returning the HUD panel. Click asserts that each click was taken, then lets half a
 * second of play pass.
 */
using UnityEngine;
using Xunit;

public class ControlsTests
{
    private static HudPanel Hud()
    {
        Profile.Current = new Profile();
        Constants.levelIdx = 1;
        Play.Load(Scenes.GAME);
        EngineHost.Step();
        return GameObject.Find("UI/LevelScreen/hudPanel").GetComponent<HudPanel>();
    }

    private static void Click(string aPath)
    {
        Assert.True(UICamera.Click(GameObject.Find(aPath)));
        EngineHost.Run(0.5f);
    }

    [Fact]
    public void PauseStopsTimeAndShowsThePanelUntilPlay()
    {
        Hud();
        Click("UI/LevelScreen/hudPanel/buttonPause");
        Assert.Equal(0f, Time.timeScale);
        GameObject pause = GameObject.Find("UI/LevelScreen/pausePanel");
        Assert.NotNull(pause);
        Click("UI/LevelScreen/hudPanel/buttonPlay");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(pause.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void SpeedSwitchesBetweenTheTwoRates()
    {
        Hud();
        Click("UI/LevelScreen/hudPanel/buttonSpeedUp");
        Assert.Equal(2f, Time.timeScale);
        Click("UI/LevelScreen/hudPanel/buttonSlowDown");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheWaveCalledEarlyPaysTheBonusAndStartsAtOnce()
    {
        HudPanel hud = Hud();
        LevelController level = GlobalManager.currentLevelController;
        int gold = level.gold;
        Click("UI/LevelScreen/hudPanel/buttonWave");
        // Calling the wave early adds waveBonus to the current gold and spawns one wave at once.
        // The call button then hides until it may be used again.
        Assert.Equal(gold + level.waveBonus, level.gold);
        Assert.Single(level.waveController.spawnedWaveList);
        Assert.Equal(NumberFormatter.Format(level.gold), hud.labelGold.text);
        Assert.False(hud.buttonWave.gameObject.activeSelf);
        EngineHost.Run(5f);
        // After 5 seconds the button is back, since Click asserts the press was taken. A second
        // early call adds a second bonus and a second wave.
        Click("UI/LevelScreen/hudPanel/buttonWave");
        Assert.Equal(gold + 2 * level.waveBonus, level.gold);
        Assert.Equal(2, level.waveController.spawnedWaveList.Count);
    }

    [Fact]
    public void OptionsSwitchesAreKeptInTheSettingsAndResumeClosesThem()
    {
        // Both switches start on, so the first round of checkbox clicks turns them off and the
        // second turns them back on.
        MainSettings.Sound = MainSettings.Music = true;
        HudPanel hud = Hud();
        Click("UI/LevelScreen/hudPanel/buttonOptions");
        Assert.Equal(0f, Time.timeScale);
        Click("PauseUI/OptionsPanel/checkboxSound");
        Click("PauseUI/OptionsPanel/checkboxMusic");
        Assert.False(MainSettings.Sound);
        Assert.False(MainSettings.Music);
        // Turning sound off also mutes tower sounds and the NGUI volume.
        Assert.Equal(0f, SoundManager.TowerSoundVolume);
        Assert.Equal(0f, NGUITools.soundVolume);
        Click("PauseUI/OptionsPanel/checkboxSound");
        Click("PauseUI/OptionsPanel/checkboxMusic");
        Assert.True(MainSettings.Sound && MainSettings.Music);
        Click("PauseUI/OptionsPanel/buttonResume");
        Assert.Null(GameObject.Find("PauseUI"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(hud.buttonPause.gameObject.activeSelf);
    }
}
