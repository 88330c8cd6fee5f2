/*
 * Exercises a loaded game level end to end. Each test sets the current profile and level index
 * through Level, loads the game scene, then drives the engine clock with EngineHost.Run or Step
 * before checking health, gold, waves and the win or lose panels. Level writes shared static state
 * (Profile.Current, Constants.levelIdx) that the scene load reads, so both must be set before
 * Play.Load. Some tests build WaveController or SpawnQueue objects directly, which checks wave and
 * spawn rules without running time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Sets the profile and level index before the scene load because the loaded level reads them,
    /// then returns the controller that the load registered globally.
    /// </summary>
    private static LevelController Level(int aLevel, DifficultyTypes aDifficulty = DifficultyTypes.Normal)
    {
        Profile.Current = new Profile { difficulty = aDifficulty };
        Constants.levelIdx = aLevel;
        Play.Load(Scenes.GAME);
        return GlobalManager.currentLevelController;
    }

    [Fact]
    public void MobsOfTheWavesWalkToTheGoalUntilTheLevelIsLost()
    {
        LevelController level = Level(1);
        // After 25 seconds the first mobs have reached the goal, so health has dropped but the
        // level is not yet lost. Sixty more seconds end the level with the lose panel shown.
        EngineHost.Run(25f);
        Assert.True(level.Health < level.initialHealth);
        Assert.False(level.isFinished);
        EngineHost.Run(60f);
        Assert.True(level.isFinished);
        Assert.True(GameObject.Find("UI/LevelScreen/losePanel").activeInHierarchy);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void WavesAboveTheDifficultyAreLeftOut()
    {
        Level(1, DifficultyTypes.Easy);
        // A fresh controller over the same wave list. On Easy the test expects exactly two waves
        // to be eligible, so after two picks none is left.
        WaveController waves = new WaveController(GlobalManager.currentLocation.waveList);
        waves.PickNextWave();
        waves.PickNextWave();
        Assert.False(waves.HasNextWave);
    }

    [Fact]
    public void RepeatsGrowAndDelaysShrinkDownToTheirThreshold()
    {
        // Building a queue changes the spawn it reads. With repeat 1 and a growth of 1, the
        // expected counts are 2 and then 4. A delay of 2 reduced by 1.5 would fall to 0.5, but the
        // test expects it held at the threshold of 1.
        Spawn spawn = new Spawn { mobSetArray = new[] { new SpawnPair(MobTypes.Goblin, 2) }, repeat = 1, delay = 2f,
            increaseRepeatCount = true, increaseRepeatCountAmount = 1, reduceDeelay = true, reduceDeelayAmount = 1.5f, delayThreshold = 1f };
        Assert.Equal(2, new SpawnQueue(spawn, 0).MobsCount);
        Assert.Equal(4, new SpawnQueue(spawn, 0).MobsCount);
        Assert.Equal(1f, spawn.delay);
    }

    [Fact]
    public void KillsPayGoldAndTheLastKillOfAWavePaysItsBounty()
    {
        LevelController level = Level(1);
        level.waveController.PickNextWave();
        // Six seconds let the first wave's four mobs spawn before all of them are killed at once.
        EngineHost.Run(6f);
        int gold = level.gold;
        List<Mob> mobs = new List<Mob>(level.mobList);
        Assert.Equal(4, mobs.Count);
        mobs.ForEach(mob => mob.DoDamage(1000f, DamageTypes.Magic));
        // One step lets the kills be counted. Expected gold is four kills at 5 each plus a wave
        // bounty of 10, so 100 becomes 130.
        EngineHost.Step();
        Assert.Equal(gold + 4 * 5 + 10, level.gold);
    }

    [Fact]
    public void DamageIsScaledByTheArmourTable()
    {
        // The damage table is loaded before the level so the armour multiplier is in place when
        // the warrior is hit.
        DamageManager.Load();
        LevelController level = Level(1);
        Mob warrior = level.SpawnMob(MobTypes.GoblinWarrior, GlobalManager.currentLocation.waypointList[0], 0);
        level.waveController.PickNextWave();
        warrior.DoDamage(10f, DamageTypes.Pierce);
        // A warrior with 60 health hit by 10 pierce damage at a 0.5 multiplier keeps 55.
        Assert.Equal(60f - 10f * 0.5f, warrior.Health);
    }

    [Fact]
    public void EachWinRuleWinsTheLevel()
    {
        // Each rule turns on one win condition and marks it as already met. The waves condition is
        // switched off, so only that rule can finish the level.
        System.Action<LevelController>[] rules =
        {
            level => { level.winController.sealing = true; GlobalManager.currentLocation.sealingList[0].isSealed = true; },
            level => { level.winController.boss = true; level.winController.bossHasDied = true; },
            level => { level.winController.survival = true; level.winController.timeLeft = 0.01f; },
            level => { level.winController.resources = true; GlobalManager.currentLocation.resourceFieldList[0].isOccupied = true; },
        };
        foreach (System.Action<LevelController> rule in rules)
        {
            LevelController level = Level(2);
            level.winController.waves = false;
            rule(level);
            EngineHost.Step();
            Assert.True(level.isFinished);
            Assert.True(GameObject.Find("UI/LevelScreen/winPanel").activeInHierarchy);
        }
        // Level 2 is the last: Continue goes back to the menu
        RegionManager.Load();
        UICamera.Click(GameObject.Find("UI/LevelScreen/winPanel/buttonNextLevel"));
        UICamera.Click(GameObject.Find("UI/LevelScreen/winPanel/upgradeScreenPanel/buttonContinue"));
        EngineHost.Run(1f);
        Assert.Equal(Scenes.MENU, Application.loadedLevelName);
    }

    [Fact]
    public void ASwimmerTakesTheRiverAndTheOthersTheBridge()
    {
        // After 8 seconds the lizard is expected below z 8 and the goblin past z 12. Once the
        // first sealing is sealed, a newly spawned lizard also ends past z 12.
        LevelController level = Level(2);
        Waypoint spawn = GlobalManager.currentLocation.waypointList[0];
        Mob lizard = level.SpawnMob(MobTypes.Lizard, spawn, 0);
        Mob goblin = level.SpawnMob(MobTypes.Goblin, spawn, 0);
        EngineHost.Run(8f);
        Assert.True(lizard.transform.position.z < 8f);
        Assert.True(goblin.transform.position.z > 12f);
        GlobalManager.currentLocation.sealingList[0].isSealed = true;
        lizard = level.SpawnMob(MobTypes.Lizard, spawn, 0);
        EngineHost.Run(8f);
        Assert.True(lizard.transform.position.z > 12f);
    }
}
