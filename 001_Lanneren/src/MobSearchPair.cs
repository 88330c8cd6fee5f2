using System;
using UnityEngine;

/// <summary>
/// Pairs a mob with a squared distance; both the constructor and BaseTower fill it with the squared
/// distance from the tower.
/// </summary>
public struct MobSearchPair : IComparable
{
    public float sqrDistToFinish;
    public Mob mob;

    public MobSearchPair(float aSqrDistToFinish, Mob aMob)
    {
        sqrDistToFinish = aSqrDistToFinish;
        mob = aMob;
    }

    public int CompareTo(object anObject)
    {
        return sqrDistToFinish.CompareTo(((MobSearchPair)anObject).sqrDistToFinish);
    }
}
