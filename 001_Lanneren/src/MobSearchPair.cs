using System;
using UnityEngine;

/// <summary>
/// Pairs a mob with its squared distance from the tower.
/// </summary>
public struct MobSearchPair : IComparable
{
    public float sqrDistToTower;
    public Mob mob;

    public MobSearchPair(float aSqrDistToTower, Mob aMob)
    {
        sqrDistToTower = aSqrDistToTower;
        mob = aMob;
    }

    public int CompareTo(object anObject)
    {
        return sqrDistToTower.CompareTo(((MobSearchPair)anObject).sqrDistToTower);
    }
}
