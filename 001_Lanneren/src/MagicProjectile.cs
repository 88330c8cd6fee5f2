using System.Collections.Generic;

/// <summary>
/// Shot of a mage tower that follows the tower's targets.
/// </summary>
public class MagicProjectile : Projectile
{
    public BaseTower parentTower;
    public List<Mob> targetsList;

    public void Explode()
    {
    }
}
