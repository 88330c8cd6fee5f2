using UnityEngine;

/// <summary>
/// Shot of a tower: flies to its target and hurts it on arrival; when the target is gone it flies
/// on to the target's last spot and explodes there.
/// </summary>
public class Projectile : MonoBehaviour
{
    public ProjectileTypes projectileType;
    public float speed;
    /// <summary>
    /// Prefab of the effect started where the flight ends, on a hit or not; null for none.
    /// </summary>
    public Effect explosionEffect;

    public BaseTower parentTower;
    public Mob target;

    private Vector3 targetPosition;

    /// <summary>
    /// Ends the flight with the explosion effect.
    /// </summary>
    public void Explode()
    {
        if (explosionEffect != null)
        {
            PoolManager.Spawn(explosionEffect.effectType).transform.position = transform.position;
        }
        PoolManager.Despawn(this);
    }

    protected virtual void FixedUpdate()
    {
        if (target != null)
        {
            // A killed mob is despawned but keeps its last position.
            targetPosition = target.transform.position;
            if (!target.gameObject.activeSelf)
            {
                target = null;
            }
        }
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.fixedDeltaTime);
        if (transform.position == targetPosition)
        {
            if (target != null)
            {
                target.DoDamage(parentTower.Attributes.damageValue, parentTower.Attributes.damageType);
            }
            Explode();
        }
    }
}
