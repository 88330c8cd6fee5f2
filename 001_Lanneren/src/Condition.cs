/// <summary>
/// A condition of a track or event selector, checked for a mob at a waypoint.
/// </summary>
[System.Serializable]
public class Condition
{
    public ConditionType type;

    public bool Check(Mob aMob)
    {
        return false;
    }
}
