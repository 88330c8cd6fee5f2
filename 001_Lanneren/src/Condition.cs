using System.Collections.Generic;

/// <summary>
/// A condition of a track or event selector, checked for a mob at a waypoint.
/// </summary>
[System.Serializable]
public class Condition
{
    public ConditionType type;

    /// <summary>
    /// Runtime objects, resolved from the indices after loading.
    /// </summary>
    [System.NonSerialized] public Sealing sealing;
    public short sealingIndex;
    [System.NonSerialized] public ResourceField resourceField;
    public short resourceFieldIndex;

    /// <summary>
    /// Swim: the mob can swim. Seal: the sealing is still open. Resource field: the field is occupied.
    /// </summary>
    public bool Check(Mob aMob)
    {
        switch (type)
        {
            case ConditionType.SwimCondition:
                return aMob.CanSwim;
            case ConditionType.SealCondition:
                return !sealing.isSealed;
            default:
                return resourceField.isOccupied;
        }
    }

    public static bool CheckAll(List<Condition> aConditionList, Mob aMob)
    {
        return aConditionList == null || aConditionList.TrueForAll(_condition => _condition.Check(aMob));
    }
}
