/// <summary>
/// Texts of the current language by group and key.
/// </summary>
public class LocalizationController
{
    public static string currentLanguageKey;

    private static LocalizationController instance;

    public static LocalizationController Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LocalizationController();
            }
            return instance;
        }
    }

    public string GetString(string aGroupName, string aKey)
    {
        return aKey;
    }
}
