using UnityEngine;

/// <summary>
/// An attacker walking its track.
/// </summary>
public class Mob : MonoBehaviour
{
    public bool isAir;

    public float SqrDistanceToEnd
    {
        get { return 0f; }
    }

    public void DoDamage(float aDamage, DamageTypes aDamageType)
    {
    }
}
