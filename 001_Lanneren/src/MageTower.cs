using UnityEngine;

/// <summary>
/// Tower that tries to attack on every tick with no recharge, keeping one magic projectile at a
/// time.
/// </summary>
public class MageTower : BaseTower
{
    #region Protected vars

    protected MagicProjectile projectile;

    #endregion

    #region Public methods

    public MageTower()
    {
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// MageTower - магическая башня, атакует всегда.
    /// </summary>
    protected override void CheckRecharge()
    {
        // The base recharge timer is skipped here; a search happens on every tick.
        FindTargets();
        // A projectile that has hit or exploded is back in the pool, no longer this tower's.
        if (projectile != null && projectile.parentTower != this)
        {
            projectile = null;
        }
        if (readyToAtack)
        {
            // One projectile at a time: the next is sent once the last is gone.
            if (projectile == null)
            {
                Attack();
            }
        }
        else
        {
            // When no target is ready, the live projectile is exploded.
            if (projectile != null)
            {
                projectile.Explode();
            }
        }
    }

    /// <summary>
    /// В зависимости от целей запускает разные виды магических снарядов.
    /// </summary>
    protected override void Attack()
    {
        // The prefab path comes from the projectile type's enum name, so a prefab must exist under
        // that exact name.
        GameObject go = SpawnManager.Instance.Spawn(Common.FormPath(Constants.PROJECTILES_FOLDER, projectileType.ToString()));
        if (go != null)
        {
            projectile = go.GetComponent<MagicProjectile>();
            if (projectile != null)
            {
                // The tower's own list is handed over, not a copy, so the next FindTargets clears
                // and refills what the projectile sees.
                projectile.targetsList = targetsList;
                projectile.transform.position = firePoint.position;
                projectile.transform.rotation = firePoint.rotation;
                projectile.parentTower = this;
            }
        }
    }

    #endregion

    #region Virtual methods

    /// <summary>
    /// Вызывается при постановке башни на уровень.
    /// </summary>
    public override void OnSpawn()
    {
        base.OnSpawn();
    }

    /// <summary>
    /// Вызывается при снятии башни с уровня.
    /// </summary>
    public override void OnDespawn()
    {
        base.OnDespawn();
        // Explodes the projectile still in flight when the tower is removed.
        if (projectile != null && projectile.parentTower == this)
        {
            projectile.Explode();
        }
    }

    #endregion
}
