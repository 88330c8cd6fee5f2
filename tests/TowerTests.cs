/*
 * Tests towers on the first construction site of level 1. Site loads the level with a fresh
 * profile, loads the tower data, stores the level controller in a static field and returns the
 * site position, so it must run before Tower or Mob, which use that field. Tower takes a tower
 * from the pool, places it and calls OnSpawn as the building menu would. Mob puts a stopped mob at
 * an x offset from the site, so ranges are measured along x.
 */
using UnityEngine;
using Xunit;

public class TowerTests
{
    private static LevelController level;

    private static Vector3 Site()
    {
        Profile.Current = new Profile();
        Constants.levelIdx = 1;
        Play.Load(Scenes.GAME);
        TowerManager.Load();
        level = GlobalManager.currentLevelController;
        return GlobalManager.currentLocation.constructionSiteList[0].transform.position;
    }

    // A tower as the building menu puts it on a site.
    private static BaseTower Tower(TowerTypes aType, Vector3 aPosition)
    {
        BaseTower tower = PoolManager.Spawn(aType);
        tower.transform.position = aPosition;
        tower.OnSpawn();
        return tower;
    }

    // A mob standing still at the offset from the tower.
    private static Mob Mob(MobTypes aType, Vector3 aPosition, float anOffset)
    {
        Mob mob = level.SpawnMob(aType, GlobalManager.currentLocation.waypointList[0], 0);
        mob.speed = 0f;
        mob.transform.position = aPosition + new Vector3(anOffset, 0f, 0f);
        return mob;
    }

    [Fact]
    public void ATowerOnASiteKillsTheMobsOfAWaveAndEarnsTheirGold()
    {
        // Twenty seconds of the first wave let the tower kill mobs and earn gold. Its attack sound
        // is expected to be played at the tower's volume times the tower sound setting.
        BaseTower tower = Tower(TowerTypes.ArrowTower1, Site());
        int gold = level.gold;
        level.waveController.PickNextWave();
        EngineHost.Run(20f);
        Assert.True(level.gold > gold);
        Assert.Same(tower.attackSound, tower.audio.lastPlayedClip);
        Assert.Equal(tower.attackSoundVolume * SoundManager.TowerSoundVolume, tower.audio.lastPlayedVolume);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void ATowerShootsOneMobOfItsKindAndSwapsToANearerOne()
    {
        foreach (TowerTypes type in new[] { TowerTypes.ArrowTower1, TowerTypes.ArrowTower3 })
        {
            Vector3 site = Site();
            Tower(type, site);
            // The goblin at offset 6 stays untouched. The near goblin is spawned after the far
            // one, so hitting it shows the nearer target is chosen. The level-1 tower hits only
            // the near goblin, and the level-3 tower hits only the bat.
            Mob far = Mob(MobTypes.Goblin, site, 6f), bat = Mob(MobTypes.Bat, site, 1f), near = Mob(MobTypes.Goblin, site, 2f);
            EngineHost.Run(1.5f);
            bool antiAir = type == TowerTypes.ArrowTower3;
            Assert.Equal(antiAir, bat.Health < bat.maxHealth);
            Assert.Equal(!antiAir, near.Health < near.maxHealth);
            Assert.Equal(far.maxHealth, far.Health);
        }
    }

    [Fact]
    public void ATowerShootsOncePerRateOfFire()
    {
        Vector3 site = Site();
        Tower(TowerTypes.CannonTower1, site);
        Mob boss = Mob(MobTypes.GoblinChieftain, site, 2f);
        // 2.3 seconds allow one cannon shot. 1.6 more add none, and 0.6 more (4.5 in all) add a
        // second shot of the same size.
        EngineHost.Run(2.3f);
        float hit = boss.maxHealth - boss.Health;
        Assert.True(hit > 0f);
        EngineHost.Run(1.6f);
        Assert.Equal(boss.maxHealth - hit, boss.Health);
        EngineHost.Run(0.6f);
        Assert.Equal(boss.maxHealth - 2f * hit, boss.Health);
    }

    [Fact]
    public void TheDamagePulseHurtsAllMobsInItsRangeEachPulseTime()
    {
        Vector3 site = Site();
        Tower(TowerTypes.MageTower2, site);
        Mob inRange = Mob(MobTypes.Bat, site, 3f), outOfRange = Mob(MobTypes.Bat, site, 6f);
        // Pulse damage is 5 scaled by the multiplier for magic against unarmored.
        float pulse = 5f * DamageManager.GetDamageMultiplier(DamageTypes.Magic, ArmorTypes.Unarmored);
        // No pulse has landed by 1.9 seconds, one by 2.2 and two by 4.2. The bat at 6 is never
        // hit.
        EngineHost.Run(1.9f);
        Assert.Equal(inRange.maxHealth, inRange.Health);
        EngineHost.Run(0.3f);
        Assert.Equal(inRange.maxHealth - pulse, inRange.Health);
        EngineHost.Run(2f);
        Assert.Equal(inRange.maxHealth - 2f * pulse, inRange.Health);
        Assert.Equal(outOfRange.maxHealth, outOfRange.Health);
    }

    [Fact]
    public void AMageTowerExplodesItsProjectileWhenNothingIsInRange()
    {
        Vector3 site = Site();
        Tower(TowerTypes.MageTower1, site);
        Mob goblin = Mob(MobTypes.Goblin, site, 6f);
        // The goblin at 6 draws a single projectile. Moving it 20 further away makes the
        // projectile explode without hurting it, leaving an effect behind.
        EngineHost.Run(0.1f);
        MagicProjectile projectile = Object.FindObjectOfType<MagicProjectile>();
        Assert.Single(Object.FindObjectsOfType<MagicProjectile>());
        goblin.transform.position += new Vector3(20f, 0f, 0f);
        EngineHost.Step();
        Assert.False(projectile.gameObject.activeSelf);
        Assert.Equal(goblin.maxHealth, goblin.Health);
        Assert.NotNull(Object.FindObjectOfType<Effect>());
    }
}
