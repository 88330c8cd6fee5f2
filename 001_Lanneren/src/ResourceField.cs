/// <summary>
/// Field that produces resources once occupied.
/// </summary>
public class ResourceField : InteractiveObject
{
    public override ConstructionTypes ConstructionType
    {
        get { return ConstructionTypes.ResourceField; }
    }
}
