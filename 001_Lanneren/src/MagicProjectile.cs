using System.Collections.Generic;

/// <summary>
/// Shot of a mage tower that follows the first of the tower's targets.
/// </summary>
public class MagicProjectile : Projectile
{
    public List<Mob> targetsList;

    protected override void FixedUpdate()
    {
        if (targetsList.Count > 0)
        {
            target = targetsList[0];
        }
        base.FixedUpdate();
    }

    /// <summary>
    /// Back in the pool the projectile belongs to no tower.
    /// </summary>
    private void OnDisable()
    {
        parentTower = null;
    }
}
