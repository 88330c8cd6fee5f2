/*
 * Reads the upgrade table from a Unity text resource as XML into two static two-level
 * dictionaries, grouped by tower upgrade type or skill and then keyed by level. Load must run
 * before any getter or Add method, because until then both dictionaries are null and those calls
 * throw NullReferenceException. Each reader walks the element tree by position and attribute name,
 * and each writer emits the same shape. Objects written this way can therefore be read back, as
 * long as their enum names still parse. Skills are read before towers, and a failure in either
 * aborts Load with an exception, leaving the dictionaries partly filled.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;

public static class UpgradeManager {
    // Static fields

    private static readonly string UPGRADES_FOLDER = "Resources/Upgrades/";
    private static readonly string UPGRADES_FILE_NAME = "upgrades.xml";
    /// <summary>
    /// Outer key is the upgrade group, inner key is the level taken from each upgrade's "level"
    /// attribute, not its position in the file.
    /// </summary>
    private static Dictionary<TowerUpgradeTypes, Dictionary<int, TowerUpgrade>> towerUpgradesDictionary;
    private static Dictionary<SkillTypes, Dictionary<int, SkillUpgrade>> skillUpgradesDictionary;

    // Static methods

    public static void Load() {
        // Fresh dictionaries on every call, so calling Load again drops everything loaded or added
        // before.
        towerUpgradesDictionary = new Dictionary<TowerUpgradeTypes, Dictionary<int, TowerUpgrade>>();
        skillUpgradesDictionary = new Dictionary<SkillTypes, Dictionary<int, SkillUpgrade>>();

        XmlDocument upgradesDocument = new XmlDocument();
        // With no resolver, external DTDs or entities referenced by the text are not fetched while
        // parsing.
        upgradesDocument.XmlResolver = null;
        // Resources.Load returns null when no asset exists at that path, so .text then throws
        // NullReferenceException. Malformed XML makes LoadXml throw XmlException.
        upgradesDocument.LoadXml(Resources.Load<TextAsset>(Properties.UPGRADES_FILE_PATH).text);

        // SelectSingleNode looks only at direct children of the root and returns null when the
        // element is absent. The reader's foreach over null then throws, so both "skills" and
        // "towers" must exist, even if empty.
        ReadSkillUpgrades(upgradesDocument.DocumentElement.SelectSingleNode("skills"));
        ReadTowerUpgrades(upgradesDocument.DocumentElement.SelectSingleNode("towers"));
    }

    /// <summary>
    /// Upgrade levels of a tower group, or null when the file has none.
    /// </summary>
    public static Dictionary<int, TowerUpgrade> GetTowerUpgrades(TowerUpgradeTypes aTowerUpgradeType) {
        // Throws NullReferenceException before Load. For a group absent from the file, TryGetValue
        // leaves upgrades null, which is what the caller gets.
        Dictionary<int, TowerUpgrade> upgrades;
        towerUpgradesDictionary.TryGetValue(aTowerUpgradeType, out upgrades);
        return upgrades;
    }

    /// <summary>
    /// Upgrade levels of a skill, or null when the file has none.
    /// </summary>
    public static Dictionary<int, SkillUpgrade> GetSkillUpgrades(SkillTypes aSkillType) {
        Dictionary<int, SkillUpgrade> upgrades;
        skillUpgradesDictionary.TryGetValue(aSkillType, out upgrades);
        return upgrades;
    }

    public static void AddTowerUpgrade(TowerUpgradeTypes aTowerUpgradeType, int aTowerUpgradeLevel, TowerUpgrade aTowerUpgrade) {
        // The indexer throws KeyNotFoundException when the group was not in the loaded file.
        // Dictionary.Add throws ArgumentException if that level already exists.
        towerUpgradesDictionary[aTowerUpgradeType].Add(aTowerUpgradeLevel, aTowerUpgrade);
    }

    public static void AddSkillUpgrade(SkillTypes aSkillType, int aSkillUpgradeLevel, SkillUpgrade aSkillUpgrade) {
        // Same rules as AddTowerUpgrade: the skill must have been loaded, and the level must be
        // new.
        skillUpgradesDictionary[aSkillType].Add(aSkillUpgradeLevel, aSkillUpgrade);
    }

    private static void ReadTowerUpgrades(XmlNode aTowersNode) {
        // Every child of "towers" is treated as a tower element. An XML comment or whitespace node
        // has null Attributes, so GetNamedItem on it throws NullReferenceException.
        foreach (XmlNode towerNode in aTowersNode) {
            // Enum.Parse is case-sensitive and throws ArgumentException on an unknown name. A
            // missing "type" attribute makes GetNamedItem return null and .InnerText throw.
            TowerUpgradeTypes towerUpgradeType = (TowerUpgradeTypes)System.Enum.Parse(typeof(TowerUpgradeTypes), towerNode.Attributes.GetNamedItem("type").InnerText);
            Dictionary<int, TowerUpgrade> towerUpgrades = new Dictionary<int, TowerUpgrade>();
            // Registered before its upgrades are read, so the inner dictionary fills in place. A
            // second tower node with the same type throws ArgumentException.
            towerUpgradesDictionary.Add(towerUpgradeType, towerUpgrades);
            foreach (XmlNode towerUpgradeNode in towerNode) {
                TowerUpgrade towerUpgrade = new TowerUpgrade();
                // Invariant culture keeps digit parsing independent of the device locale. A
                // missing or non-numeric "level" or "cost" throws.
                towerUpgrade.level = int.Parse(towerUpgradeNode.Attributes.GetNamedItem("level").InnerText, CultureInfo.InvariantCulture);
                towerUpgrade.cost = int.Parse(towerUpgradeNode.Attributes.GetNamedItem("cost").InnerText, CultureInfo.InvariantCulture);
                towerUpgrade.towers = new List<TowerTypes>();
                // Each child's text is one TowerTypes name, for example <tower>ArrowTower2</tower>
                // becomes TowerTypes.ArrowTower2. The "towers" element must be present, because a
                // null result here throws.
                foreach (XmlNode towerTypeNode in towerUpgradeNode.SelectSingleNode("towers")) {
                    TowerTypes upgradedTowerType = (TowerTypes)System.Enum.Parse(typeof(TowerTypes), towerTypeNode.InnerText);
                    towerUpgrade.towers.Add(upgradedTowerType);
                }
                towerUpgrade.attributes = new List<TowerUpgradeAttribute>();
                // Same requirement for "attributes": it must exist, though it may have no
                // children.
                foreach (XmlNode towerUpgradeAttributeNode in towerUpgradeNode.SelectSingleNode("attributes")) {
                    TowerUpgradeAttribute towerUpgradeAttribute = new TowerUpgradeAttribute();
                    towerUpgradeAttribute.action = (UpgradeActionTypes)System.Enum.Parse(typeof(UpgradeActionTypes), towerUpgradeAttributeNode.Attributes.GetNamedItem("action").InnerText);
                    towerUpgradeAttribute.type = (TowerUpgradeAttributeTypes)System.Enum.Parse(typeof(TowerUpgradeAttributeTypes), towerUpgradeAttributeNode.Attributes.GetNamedItem("type").InnerText);
                    // Invariant culture means "1.5" always reads as 1.5. Under a comma-decimal
                    // locale the default parse would throw on the dot.
                    towerUpgradeAttribute.value = float.Parse(towerUpgradeAttributeNode.Attributes.GetNamedItem("value").InnerText, CultureInfo.InvariantCulture);
                    towerUpgrade.attributes.Add(towerUpgradeAttribute);
                }
                // Keyed by the parsed level, so two upgrades with the same level in one tower
                // group throw ArgumentException.
                towerUpgrades.Add(towerUpgrade.level, towerUpgrade);
            }
        }
    }

    /// <summary>
    /// One "tower" element per group, with its upgrades in the dictionary's enumeration order.
    /// Dictionary does not promise that order, so levels may not come out sorted. Reading does not
    /// care, because levels are keyed by attribute.
    /// </summary>
    private static void WriteTowerUpgrades(XmlNode aTowersNode) {
        foreach (TowerUpgradeTypes towerUpgradeType in towerUpgradesDictionary.Keys) {
            XmlNode node = aTowersNode.AddChildNodeWithAttribute("tower", "type", towerUpgradeType.ToString());
            Dictionary<int, TowerUpgrade> towerUpgrades = towerUpgradesDictionary[towerUpgradeType];
            foreach (int towerUpgradeLevel in towerUpgrades.Keys) {
                WriteTowerUpgrade(node, towerUpgrades[towerUpgradeLevel]);
            }
        }
    }

    /// <summary>
    /// level and cost become attributes of the "upgrade" element, matching what ReadTowerUpgrades
    /// looks up by name.
    /// </summary>
    private static void WriteTowerUpgrade(XmlNode aTowerNode, TowerUpgrade aTowerUpgrade) {
        XmlNode node = aTowerNode.AddChildNodeWithAttributes("upgrade", new string[] { "level", "cost" }, new string[] { aTowerUpgrade.level.ToString(), aTowerUpgrade.cost.ToString() });
        // The "towers" element is always written, even when the list is null. ReadTowerUpgrades
        // requires it to exist, and an empty one reads back as an empty list.
        XmlNode towersNode = node.AddChildNode("towers");
        List<TowerTypes> upgradedTowers = aTowerUpgrade.towers;
        if (upgradedTowers != null) {
            foreach (TowerTypes upgradedTower in upgradedTowers) {
                towersNode.AddChildNode("tower", upgradedTower.ToString());
            }
        }
        XmlNode attributesNode = node.AddChildNode("attributes");
        List<TowerUpgradeAttribute> upgradedAttributes = aTowerUpgrade.attributes;
        if (upgradedAttributes != null) {
            foreach (TowerUpgradeAttribute upgradedAttribute in upgradedAttributes) {
                // value is written with invariant culture to match float.Parse in the reader.
                // action and type use enum names, so they parse back with Enum.Parse.
                attributesNode.AddChildNode("attribute", new string[] { "action", "type", "value" }, new string[] { upgradedAttribute.action.ToString(), upgradedAttribute.type.ToString(), upgradedAttribute.value.ToString(CultureInfo.InvariantCulture) });
            }
        }
    }

    /// <summary>
    /// Same layout and failure rules as ReadTowerUpgrades, without the "towers" list. A duplicate
    /// skill type or duplicate level throws ArgumentException.
    /// </summary>
    private static void ReadSkillUpgrades(XmlNode aSkillsNode) {
        foreach (XmlNode skillNode in aSkillsNode) {
            SkillTypes skillType = (SkillTypes)System.Enum.Parse(typeof(SkillTypes), skillNode.Attributes.GetNamedItem("type").InnerText);
            Dictionary<int, SkillUpgrade> skillUpgrades = new Dictionary<int, SkillUpgrade>();
            skillUpgradesDictionary.Add(skillType, skillUpgrades);
            foreach (XmlNode skillUpgradeNode in skillNode) {
                SkillUpgrade skillUpgrade = new SkillUpgrade();
                skillUpgrade.level = int.Parse(skillUpgradeNode.Attributes.GetNamedItem("level").InnerText, CultureInfo.InvariantCulture);
                skillUpgrade.cost = int.Parse(skillUpgradeNode.Attributes.GetNamedItem("cost").InnerText, CultureInfo.InvariantCulture);
                skillUpgrade.attributes = new List<SkillUpgradeAttribute>();
                foreach (XmlNode skillUpgradeAttributeNode in skillUpgradeNode.SelectSingleNode("attributes")) {
                    SkillUpgradeAttribute skillUpgradeAttribute = new SkillUpgradeAttribute();
                    skillUpgradeAttribute.action = (UpgradeActionTypes)System.Enum.Parse(typeof(UpgradeActionTypes), skillUpgradeAttributeNode.Attributes.GetNamedItem("action").InnerText);
                    skillUpgradeAttribute.type = (SkillUpgradeAttributeTypes)System.Enum.Parse(typeof(SkillUpgradeAttributeTypes), skillUpgradeAttributeNode.Attributes.GetNamedItem("type").InnerText);
                    skillUpgradeAttribute.value = float.Parse(skillUpgradeAttributeNode.Attributes.GetNamedItem("value").InnerText, CultureInfo.InvariantCulture);
                    skillUpgrade.attributes.Add(skillUpgradeAttribute);
                }
                skillUpgrades.Add(skillUpgrade.level, skillUpgrade);
            }
        }
    }

    /// <summary>
    /// Mirrors WriteTowerUpgrades with "skill" elements, in dictionary enumeration order.
    /// </summary>
    private static void WriteSkillUpgrades(XmlNode aSkillsNode) {
        foreach (SkillTypes skillType in skillUpgradesDictionary.Keys) {
            XmlNode node = aSkillsNode.AddChildNodeWithAttribute("skill", "type", skillType.ToString());
            Dictionary<int, SkillUpgrade> skillUpgrades = skillUpgradesDictionary[skillType];
            foreach (int skillUpgradeLevel in skillUpgrades.Keys) {
                WriteSkillUpgrade(node, skillUpgrades[skillUpgradeLevel]);
            }
        }
    }

    private static void WriteSkillUpgrade(XmlNode aSkillNode, SkillUpgrade aSkillUpgrade) {
        XmlNode node = aSkillNode.AddChildNodeWithAttributes("upgrade", new string[] { "level", "cost" }, new string[] { aSkillUpgrade.level.ToString(), aSkillUpgrade.cost.ToString() });
        // The "attributes" element is always emitted, because the reader needs it present.
        XmlNode attributesNode = node.AddChildNode("attributes");
        List<SkillUpgradeAttribute> upgradedAttributes = aSkillUpgrade.attributes;
        if (upgradedAttributes != null) {
            foreach (SkillUpgradeAttribute upgradedAttribute in upgradedAttributes) {
                attributesNode.AddChildNode("attribute", new string[] { "action", "type", "value" }, new string[] { upgradedAttribute.action.ToString(), upgradedAttribute.type.ToString(), upgradedAttribute.value.ToString(CultureInfo.InvariantCulture) });
            }
        }
    }
}
