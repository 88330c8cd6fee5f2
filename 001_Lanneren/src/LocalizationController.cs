using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Texts of the current language by group and key, read from Text/localization: one Language node
/// (attribute key) per language, one child per group, one attribute per text.
/// </summary>
public class LocalizationController
{
    private const string LOCALIZATION_FILE_NAME = "localization";

    /// <summary>
    /// Setting it switches the language GetString reads; it starts as the kept choice.
    /// </summary>
    public static string currentLanguageKey = MainSettings.Language;

    private static LocalizationController instance;

    private Dictionary<string, XmlNode> languagesDictionary = new Dictionary<string, XmlNode>();

    private LocalizationController()
    {
        XmlNode localizationNode = Common.LoadXMLNode(Common.FormPath(Constants.TEXT_FOLDER, LOCALIZATION_FILE_NAME));
        foreach (XmlNode languageNode in localizationNode.SelectNodes("Language"))
        {
            string key = null;
            Common.ReadData(languageNode, "key", ref key);
            languagesDictionary.Add(key, languageNode);
            Languages.Add(key);
        }
    }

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

    /// <summary>
    /// Keys of the languages on offer, in file order.
    /// </summary>
    public readonly List<string> Languages = new List<string>();

    /// <summary>
    /// The text, or the key itself when the current language has none.
    /// </summary>
    public string GetString(string aGroupName, string aKey)
    {
        string text = aKey;
        XmlNode languageNode;
        if (languagesDictionary.TryGetValue(currentLanguageKey, out languageNode) && languageNode[aGroupName] != null)
        {
            Common.ReadData(languageNode[aGroupName], aKey, ref text);
        }
        return text;
    }
}
