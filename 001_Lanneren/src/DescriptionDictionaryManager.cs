/// <summary>
/// Names and descriptions of towers and mobs.
/// </summary>
public class DescriptionDictionaryManager
{
    private static DescriptionDictionaryManager instance;

    public static DescriptionDictionaryManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new DescriptionDictionaryManager();
            }
            return instance;
        }
    }

    public string GetName(DescriptionDictonaryTypes aType, string aKey)
    {
        return aKey;
    }

    public string GetDescription(DescriptionDictonaryTypes aType, string aKey)
    {
        return aKey;
    }
}
