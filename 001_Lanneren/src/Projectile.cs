using UnityEngine;

/// <summary>
/// Shot of a tower.
/// </summary>
public class Projectile : MonoBehaviour
{
    public ProjectileTypes projectileType;
}
