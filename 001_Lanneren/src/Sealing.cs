/// <summary>
/// Passage at a waypoint that can be sealed for a price.
/// </summary>
public class Sealing : InteractiveObject
{
    public int price;

    [System.NonSerialized] public bool isSealed;
    [System.NonSerialized] public Waypoint waypoint;

    public override ConstructionTypes ConstructionType
    {
        get { return ConstructionTypes.Sealing; }
    }

    // A sealed passage offers nothing more.
    protected override void OnPress(bool isDown)
    {
        if (!isSealed)
        {
            base.OnPress(isDown);
        }
    }
}
