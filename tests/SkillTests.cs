/*
 * Tests the level's skill buttons by pressing, dragging and releasing them as a touch would,
 * against bosses that stand still. Level gives a fresh profile the chosen flame strike upgrade
 * before UpgradeManager.Load, then loads the level 1 game scene. Mob spawns a boss at the first
 * waypoint, stops it and moves it to x on the z 10 line. Cast aims at the same line, so every
 * tested range is a distance along x.
 */
using UnityEngine;
using Xunit;

public class SkillTests
{
    private static void Level(int aFlameStrikeUpgrade = 0)
    {
        Profile.Current = new Profile();
        Profile.Current.skillUpgrades[SkillTypes.FlameStrike] = aFlameStrikeUpgrade;
        UpgradeManager.Load();
        Constants.levelIdx = 1;
        Play.Load(Scenes.GAME);
    }

    // A boss standing still at x on the middle line of the level.
    private static Mob Mob(float anX)
    {
        Mob mob = GlobalManager.currentLevelController.SpawnMob(MobTypes.GoblinChieftain, GlobalManager.currentLocation.waypointList[0], 0);
        mob.speed = 0f;
        mob.transform.position = new Vector3(anX, 0f, 10f);
        return mob;
    }

    private static SkillButton Button(SkillTypes aType)
    {
        return GameObject.Find("UI/LevelScreen/skillsPanel/button" + aType).GetComponent<SkillButton>();
    }

    // Press the skill's button, drag the touch to x on the level (null: no drag) and release.
    private static void Cast(SkillTypes aType, float? anX)
    {
        GameObject button = Button(aType).gameObject;
        UICamera.Press(button, true);
        if (anX != null)
        {
            UICamera.lastTouchPosition = Vector2.zero;
            UICamera.Drag(button, Camera.main.WorldToScreenPoint(new Vector3(anX.Value, 0f, 10f)));
        }
        UICamera.Press(button, false);
        EngineHost.Step();
    }

    [Fact]
    public void AFlameStrikeHurtsTheMobsInItsRadiusAndTheButtonWaitsForItsCooldown()
    {
        Level();
        // The cast lands at 21. The boss at 20 is 1 away and loses at least 40; the boss at 25 is
        // 4 away and is untouched.
        Mob near = Mob(20f), far = Mob(25f);
        Cast(SkillTypes.FlameStrike, 21f);
        Assert.True(near.Health <= near.maxHealth - 40f);
        Assert.Equal(far.maxHealth, far.Health);
        Assert.True(Button(SkillTypes.FlameStrike).spriteRecovery.enabled);
        // After 5 seconds the near boss has lost more than 50 in all. A cast during the cooldown
        // changes nothing.
        EngineHost.Run(5f);
        float health = near.Health;
        Assert.True(health < near.maxHealth - 50f);
        Cast(SkillTypes.FlameStrike, 20f);
        Assert.Equal(health, near.Health);
        // Sixteen more seconds end the cooldown: the recovery sprite hides and the next cast hurts
        // again.
        EngineHost.Run(16f);
        Assert.False(Button(SkillTypes.FlameStrike).spriteRecovery.enabled);
        Cast(SkillTypes.FlameStrike, 20f);
        Assert.True(near.Health < health);
        // After the near boss is killed, the next spawn is expected to still be at full health a
        // second later.
        near.DoDamage(1e4f, DamageTypes.Magic);
        Mob reused = Mob(30f);
        EngineHost.Run(1f);
        Assert.Equal(reused.maxHealth, reused.Health);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void AMineExplodesOnlyWhenAMobComesInItsRange()
    {
        Level();
        Mob mob = Mob(30f);
        // A mine at 25 leaves the boss at 30 untouched. Moved to 24, the boss loses 60 and the
        // mine is gone.
        Cast(SkillTypes.Mine, 25f);
        EngineHost.Run(1f);
        Assert.Equal(mob.maxHealth, mob.Health);
        mob.transform.position = new Vector3(24f, 0f, 10f);
        EngineHost.Step();
        Assert.Equal(mob.maxHealth - 60f, mob.Health);
        Assert.Null(Object.FindObjectOfType<Lanneren.Mobarena.Mine>());
    }

    [Fact]
    public void ACastReleasedWithoutAimIsDiscardedAndStartsNoCooldown()
    {
        Level();
        Mob mob = Mob(20f);
        // A release without a drag hurts nothing. The aimed cast right after it still hurts, so no
        // cooldown was started.
        Cast(SkillTypes.FlameStrike, null);
        Assert.Equal(mob.maxHealth, mob.Health);
        Cast(SkillTypes.FlameStrike, 20f);
        Assert.True(mob.Health < mob.maxHealth);
    }

    [Fact]
    public void ABoughtUpgradeWidensTheFlameStrike()
    {
        // With upgrade 2 the strike reaches a boss 4 away, a distance the base strike missed in
        // the first test.
        Level(2);
        Mob mob = Mob(24f);
        Cast(SkillTypes.FlameStrike, 20f);
        Assert.True(mob.Health < mob.maxHealth);
    }
}
