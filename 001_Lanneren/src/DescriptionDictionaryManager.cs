/// <summary>
/// Names and descriptions of towers and mobs, keyed by the enum name, in the current language:
/// the localization groups Towers and Mobs hold the names, TowersDescription and MobsDescription the descriptions.
/// </summary>
public class DescriptionDictionaryManager
{
    private const string DESCRIPTION_SUFFIX = "Description";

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
        return LocalizationController.Instance.GetString(aType.ToString(), aKey);
    }

    public string GetDescription(DescriptionDictonaryTypes aType, string aKey)
    {
        return LocalizationController.Instance.GetString(aType + DESCRIPTION_SUFFIX, aKey);
    }
}
