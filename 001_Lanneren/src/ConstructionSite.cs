/// <summary>
/// Place where a tower can be built.
/// </summary>
public class ConstructionSite : InteractiveObject
{
    public override ConstructionTypes ConstructionType
    {
        get { return ConstructionTypes.ConstructionSite; }
    }
}
