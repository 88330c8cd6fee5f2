/*
 * Tests the tutorial and game-event system: each test loads level 1 on a fresh profile, registers
 * actions with GameEventManager, then drives events, UI input or health changes and checks action
 * counts, hints, the tower pointer and dialogs. Level1, Count and Hint are the shared helpers, and
 * Count hands back an action whose count records how often the manager fired it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// Its count goes up by one each time the manager runs the action, so assertions can read how
    /// many times a matching event fired.
    /// </summary>
    private class CountAction : GameAction
    {
        public int count;

        protected override void Action() { count++; }
    }

    /// <summary>
    /// The action is registered before it is returned, so any later Notify already sees it; with no
    /// event it can only run when called by key, as in the MultiAction test.
    /// </summary>
    private static CountAction Count(string aKey, GameEvent anEvent = null)
    {
        CountAction action = new CountAction { key = aKey, gameEvent = anEvent };
        GameEventManager.AddAction(action);
        return action;
    }

    private static void Level1()
    {
        Profile.Current = new Profile();
        Constants.levelIdx = 1;
        Play.Load(Scenes.GAME);
    }

    private static string Hint()
    {
        // Assert.Single fails on zero or on several hints, so every use also checks that exactly
        // one hint is on screen.
        return Assert.Single(Object.FindObjectsOfType<TutorialHint>()).label.text;
    }

    [Fact]
    public void Level1StartsWithADialogThenAHintAndAPointerUntilATowerIsBuilt()
    {
        Level1();
        TowerManager.Load();
        TowerTree.Load();
        GameEventManager.LoadActions();
        // The level starts under the loading screen, whose UIRoot comes first
        GameEventManager.AddAction(new ShowUIElementAction { key = "mine", elementType = UIElementTypes.SkillButton,
            skillType = SkillTypes.Mine, gameEvent = new GameStateEvent(GameStateEvent.StateTypes.Begin) });
        LoadingScreen.LoadLevel(1);
        EngineHost.Run(1f);
        // The mine button is still hidden while the welcome dialog is up.
        Assert.False(EngineHost.Find("UI/LevelScreen/skillsPanel/buttonMine").activeSelf);
        const string DIALOG = "UI/TutorialScreen/TutorialDialog(Clone)";
        Assert.StartsWith("Welcome", EngineHost.Find(DIALOG + "/descriptionLabel").GetComponent<UILabel>().text);
        // Waves stay paused while the dialog is open and resume once Continue is clicked.
        Assert.True(GlobalManager.currentLevelController.waveController.paused);
        Assert.True(UICamera.Click(EngineHost.Find(DIALOG + "/buttonContinue")));
        EngineHost.Run(1f);
        Assert.False(EngineHost.Find(DIALOG).activeSelf);
        Assert.False(GlobalManager.currentLevelController.waveController.paused);
        Assert.StartsWith("Press the marked", Hint());
        TowerPointer pointer = Object.FindObjectOfType<TowerPointer>();
        // Registered only after the hint appears, so it counts just the build-button press below.
        CountAction press = Count("press", new GUIElementEvent(EventListener.Types.BuildButton, EventListener.Events.OnPressDown));
        UICamera.Press(EngineHost.Find("Level1/Constructions/ConstructionSite1"), true);
        EngineHost.Step();
        Assert.Equal("MageTower1", ShowUIElementAction.FindElement(UIElementTypes.BuildButton, 0, TowerTypes.MageTower1).name);
        GameObject button = EngineHost.Find("UI/LevelScreen/buildinMenuPanel/overlay/buttonsParent/ArrowTower1");
        // Hover, press down and release mimic a click; a count of 1 shows that only the
        // OnPressDown part matched the event.
        UICamera.Hover(button, true);
        UICamera.Press(button, true);
        UICamera.Press(button, false);
        Assert.Equal(1, press.count);
        EngineHost.Run(1f);
        Assert.Empty(Object.FindObjectsOfType<TutorialHint>());
        Assert.False(pointer.gameObject.activeSelf);
        // Nine further waves are summoned directly, and the run must finish with no engine errors
        // logged.
        for (int i = 0; i < 9; i++)
        {
            new WaveAction { actionType = WaveAction.ActionTypes.SummonNextWave }.Perform();
        }
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void OnlyAnUnblockedActionOfTheLevelFiresOnAnEqualEvent()
    {
        Level1();
        GameEvent build = new TowerEvent(TowerEvent.ActionTypes.Build, TowerTypes.ArrowTower1);
        CountAction action = Count("build", build), level2 = Count("level2", build);
        // This action belongs to level 2, so it must stay at 0 while level 1 is loaded.
        level2.levelIdx = 2;
        // Sell and skill events do not equal the build event, so neither one fires it.
        GameEventManager.Notify(new TowerEvent(TowerEvent.ActionTypes.Sell, TowerTypes.ArrowTower1));
        GameEventManager.Notify(new SkillEvent(SkillEvent.ActionTypes.PerformBegin, SkillTypes.FlameStrike));
        // Blocking by key alone and blocking by event type plus key each suppress the action; only
        // after both are lifted does it fire once.
        GameEventManager.BlockAction("build");
        GameEventManager.Notify(build);
        GameEventManager.UnblockAction("build");
        GameEventManager.BlockAction(GameEventTypes.Tower, "build");
        GameEventManager.Notify(build);
        Assert.Equal(0, action.count);
        GameEventManager.UnblockAction(GameEventTypes.Tower, "build");
        GameEventManager.Notify(build);
        Assert.Equal(1, action.count);
        Assert.Equal(0, level2.count);
    }

    [Fact]
    public void AMultiActionRunsEachNamedAction()
    {
        Level1();
        CountAction first = Count("first"), second = Count("second");
        GameEventManager.AddAction(new MultiAction { key = "multi", gameEvent = new PlayerEvent(PlayerEvent.ActionTypes.Hurt),
            gameActionKeyList = new List<string> { "first", "second" } });
        // Losing health raises the Hurt player event, and the MultiAction then runs the first and
        // second actions by key, once each.
        GlobalManager.currentLevelController.Health--;
        Assert.Equal(new[] { 1, 1 }, new[] { first.count, second.count });
    }

    [Fact]
    public void QueuedPanelsShowOneAfterAnother()
    {
        Level1();
        foreach (string key in new[] { "BuildTower", "StartWave" })
        {
            // With putInQueue, the second hint waits until the first one closes on a Hurt event.
            new ShowHintAction { putInQueue = true, labelTextGroupName = "Tutorial", labelTextKeyWord = key,
                closeEvent = new PlayerEvent(PlayerEvent.ActionTypes.Hurt) }.Perform();
        }
        EngineHost.Run(1f);
        Assert.StartsWith("Press the marked", Hint());
        // This Hurt closes the first hint, letting the queued one show after the next Run.
        GlobalManager.currentLevelController.Health--;
        EngineHost.Run(1f);
        Assert.StartsWith("Press the wave", Hint());
    }
}
