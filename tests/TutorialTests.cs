using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    private class CountAction : GameAction
    {
        public int count;

        protected override void Action() { count++; }
    }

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
        return Assert.Single(Object.FindObjectsOfType<TutorialHint>()).label.text;
    }

    [Fact]
    public void Level1StartsWithADialogThenAHintAndAPointerUntilATowerIsBuilt()
    {
        Level1();
        GameEventManager.LoadActions();
        Application.LoadLevel(Scenes.GAME);
        EngineHost.Run(1f);
        const string DIALOG = "UI/TutorialScreen/TutorialDialog(Clone)";
        Assert.StartsWith("Welcome", EngineHost.Find(DIALOG + "/descriptionLabel").GetComponent<UILabel>().text);
        Assert.True(GlobalManager.currentLevelController.waveController.paused);
        Assert.True(UICamera.Click(EngineHost.Find(DIALOG + "/buttonContinue")));
        EngineHost.Run(1f);
        Assert.False(EngineHost.Find(DIALOG).activeSelf);
        Assert.False(GlobalManager.currentLevelController.waveController.paused);
        Assert.StartsWith("Press the marked", Hint());
        TowerPointer pointer = Object.FindObjectOfType<TowerPointer>();
        GameEventManager.Notify(new TowerEvent(TowerEvent.ActionTypes.Build, TowerTypes.ArrowTower1));
        EngineHost.Run(1f);
        Assert.Empty(Object.FindObjectsOfType<TutorialHint>());
        Assert.False(pointer.gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void OnlyAnUnblockedActionOfTheLevelFiresOnAnEqualEvent()
    {
        Level1();
        GameEvent build = new TowerEvent(TowerEvent.ActionTypes.Build, TowerTypes.ArrowTower1);
        CountAction action = Count("build", build), level2 = Count("level2", build);
        level2.levelIdx = 2;
        GameEventManager.Notify(new TowerEvent(TowerEvent.ActionTypes.Sell, TowerTypes.ArrowTower1));
        GameEventManager.Notify(new SkillEvent(SkillEvent.ActionTypes.PerformBegin, SkillTypes.FlameStrike));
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
        GlobalManager.currentLevelController.Health--;
        Assert.Equal(new[] { 1, 1 }, new[] { first.count, second.count });
    }

    [Fact]
    public void QueuedPanelsShowOneAfterAnother()
    {
        Level1();
        foreach (string key in new[] { "BuildTower", "StartWave" })
        {
            new ShowHintAction { putInQueue = true, labelTextGroupName = "Tutorial", labelTextKeyWord = key,
                closeEvent = new PlayerEvent(PlayerEvent.ActionTypes.Hurt) }.Perform();
        }
        EngineHost.Run(1f);
        Assert.StartsWith("Press the marked", Hint());
        GlobalManager.currentLevelController.Health--;
        EngineHost.Run(1f);
        Assert.StartsWith("Press the wave", Hint());
    }
}
