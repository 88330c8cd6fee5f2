// Part of the example host: the tower prefabs of the shipped tree, their projectiles and the
// effects these start, as the prefab files would give them.
using UnityEngine;

public static partial class Scenes
{
    static partial void RegisterTowerPrefabs()
    {
        // Effects are registered first because the cannon ball and magic missile prefabs below
        // keep references to these Effect components; the wisp explosion is only registered under
        // its path.
        Effect cannonExplosion = EffectPrefab(EffectTypes.CannonExplosion);
        Effect arcaneMissile = EffectPrefab(EffectTypes.ArcaneMissile);
        EffectPrefab(EffectTypes.WispExplosion);
        // Arrows get no explosion effect, so their explosionEffect stays null.
        ProjectilePrefab<Projectile>(ProjectileTypes.Arrow, 20f, null);
        ProjectilePrefab<Projectile>(ProjectileTypes.CannonBall, 12f, cannonExplosion);
        ProjectilePrefab<MagicProjectile>(ProjectileTypes.MagicMissile, 10f, arcaneMissile);
        // Each tower type is paired with the projectile type it fires, and the type argument
        // chooses between the BaseTower and MageTower components.
        TowerPrefab<BaseTower>(TowerTypes.ArrowTower1, ProjectileTypes.Arrow);
        TowerPrefab<BaseTower>(TowerTypes.ArrowTower2, ProjectileTypes.Arrow);
        TowerPrefab<BaseTower>(TowerTypes.ArrowTower3, ProjectileTypes.Arrow);
        TowerPrefab<BaseTower>(TowerTypes.CannonTower1, ProjectileTypes.CannonBall);
        TowerPrefab<BaseTower>(TowerTypes.CannonTower2, ProjectileTypes.CannonBall);
        TowerPrefab<MageTower>(TowerTypes.MageTower1, ProjectileTypes.MagicMissile);
        TowerPrefab<MageTower>(TowerTypes.MageTower2, ProjectileTypes.MagicMissile);
    }

    /// <summary>
    /// Builds a tower prefab named after its type and registers it under Prefabs/Towers/ plus the
    /// enum name, so ArrowTower2 gives Prefabs/Towers/ArrowTower2.
    /// </summary>
    private static void TowerPrefab<T>(TowerTypes aType, ProjectileTypes aProjectileType) where T : BaseTower
    {
        GameObject prefab = EngineHost.CreatePrefab(aType.ToString());
        prefab.AddComponent<BoxCollider>();
        prefab.AddComponent<AudioSource>();
        T tower = prefab.AddComponent<T>();
        tower.towerType = aType;
        tower.projectileType = aProjectileType;
        // The fire point is a child object placed 2 units above the tower's origin in local space.
        tower.firePoint = new GameObject("firePoint").transform;
        tower.firePoint.parent = prefab.transform;
        tower.firePoint.localPosition = new Vector3(0f, 2f, 0f);
        // An empty AudioClip gives the tower a clip that is not null.
        tower.attackSound = new AudioClip();
        tower.attackSoundVolume = 0.5f;
        EngineHost.RegisterPrefab("Prefabs/Towers/" + aType, prefab);
    }

    /// <summary>
    /// Uses the same naming scheme under Prefabs/Projectiles/, and the caller supplies the speed
    /// and the explosion effect.
    /// </summary>
    private static void ProjectilePrefab<T>(ProjectileTypes aType, float aSpeed, Effect anEffect) where T : Projectile
    {
        GameObject prefab = EngineHost.CreatePrefab(aType.ToString());
        T projectile = prefab.AddComponent<T>();
        projectile.projectileType = aType;
        projectile.speed = aSpeed;
        projectile.explosionEffect = anEffect;
        EngineHost.RegisterPrefab("Prefabs/Projectiles/" + aType, prefab);
    }

    /// <summary>
    /// Returns the Effect component so that callers can set fields such as duration or pass it to a
    /// projectile.
    /// </summary>
    private static Effect EffectPrefab(EffectTypes aType)
    {
        GameObject prefab = EngineHost.CreatePrefab(aType.ToString());
        Effect effect = prefab.AddComponent<Effect>();
        effect.effectType = aType;
        EngineHost.RegisterPrefab("Prefabs/Effects/" + aType, prefab);
        return effect;
    }
}
