/// <summary>
/// Passage that can be sealed for a price.
/// </summary>
public class Sealing : InteractiveObject
{
    public int pricePerADivisor;

    public override ConstructionTypes ConstructionType
    {
        get { return ConstructionTypes.Sealing; }
    }
}
