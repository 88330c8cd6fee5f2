/*
 * Holds one tower type's stats and abilities, loaded from and saved to XML and changed by
 * upgrades. ReadFromXML reads the Attributes node, then an optional Abilities node, and WriteToXml
 * writes the same layout; BaseTower copies a set of attributes by writing it out and reading it
 * back. Abilities are kept in a dictionary by type, and AirTower, HasDamagePulse and the
 * DamagePulse values all come from it. Upgrade changes damage, rate of fire and range, then drops
 * the cached squared range.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class TowerAttributes
{
    #region Public vars

    public int unlockLevel;

    public int goldCost;

    /// <summary>
    /// BaseTower uses this as the seconds between shots, so a lower value fires faster.
    /// </summary>
    public float rateOfFire;
    public float attackRange;

    public DamageTypes damageType;
    public float damageValue;

    public float reduceArmorOnHit;
    
    #endregion
    
    #region Private vars

    /// <summary>
    /// The square of attackRange, computed on first use; for example, a range of 3 gives 9. Upgrade
    /// is the only method that clears it.
    /// </summary>
    private float? sqrAttackRange;

    /// <summary>
    /// Each type holds at most one ability.
    /// </summary>
    private Dictionary<TowerAbilityTypes, TowerAbility> abilitiesDictionary = new Dictionary<TowerAbilityTypes, TowerAbility>();

    #endregion

    #region Public methods

    public TowerAttributes()
    {
    }

    public Dictionary<TowerAbilityTypes, TowerAbility> Abilities
    {
        // The dictionary itself is returned, so callers' changes affect this tower's abilities.
        get { return abilitiesDictionary; }
    }

    public float SqrAttackRange
    {
        get
        {
            if (!sqrAttackRange.HasValue)
            {
                // This is computed only once, until Upgrade clears it.
                sqrAttackRange = attackRange * attackRange;
            }
            return sqrAttackRange.Value;
        }
    }

    public bool AirTower
    {
        // BaseTower.FindTargets makes an anti-air tower pick flying mobs only.
        get { return abilitiesDictionary.ContainsKey(TowerAbilityTypes.AntiAir); }
    }

    public bool HasDamagePulse
    {
        get { return abilitiesDictionary.ContainsKey(TowerAbilityTypes.DamagePulse); }
    }

    public float DamagePulseTime
    {
        // The three DamagePulse getters require that ability; callers check HasDamagePulse first,
        // as BaseTower does.
        get { return ((DamagePulse)abilitiesDictionary[TowerAbilityTypes.DamagePulse]).time; }
    }

    public float DamagePulseRange
    {
        get { return ((DamagePulse)abilitiesDictionary[TowerAbilityTypes.DamagePulse]).range; }
    }

    public float DamagePulseValue
    {
        get { return ((DamagePulse)abilitiesDictionary[TowerAbilityTypes.DamagePulse]).value; }
    }

    /// <summary>
    /// Считывает характеристики из XML.
    /// </summary>
    public void ReadFromXML(XmlNode aTowerNode)
    {
        // Получаем узел, содержащий основные параметры башни
        XmlNode attributesNode = aTowerNode.SelectSingleNode("Attributes");
        ReadAttributesFromXML(attributesNode);

        // Получаем узел, содержащий набор дополнительных способностей башен
        XmlNode abilitiesNode = aTowerNode.SelectSingleNode("Abilities");
        // A missing Abilities node leaves the dictionary unchanged.
        ReadAbilitiesFromXML(abilitiesNode);
    }

    /// <summary>
    /// Записывает характеристики в XML.
    /// </summary>
    public void WriteToXml(XmlNode aTowerNode)
    {
        WriteAttributesToXml(Common.ForceCreateNode(aTowerNode, "Attributes"));
        WriteAbilitiesToXml(Common.ForceCreateNode(aTowerNode, "Abilities"));
    }

    /// <summary>
    /// Добавляет к атрибутам башни новую способность
    /// </summary>
    /// <param name="aTowerAbilityType">Тип добавляемой способности</param>
    /// <param name="aTowerAbility">Добавляемая способность</param>
    public void AddAbility(TowerAbilityTypes aTowerAbilityType, TowerAbility aTowerAbility)
    {
        // This replaces any ability of the same type.
        abilitiesDictionary[aTowerAbilityType] = aTowerAbility;
    }

    /// <summary>
    /// Удаляет из атрибутов башни способность
    /// </summary>
    /// <param name="aTowerAbilityType">Тип удаляемой способности</param>
    public void RemoveAbility(TowerAbilityTypes aTowerAbilityType)
    {
        // Removing a type that is not present does nothing.
        abilitiesDictionary.Remove(aTowerAbilityType);
    }

    /// <summary>
    /// Улучшает атрибуты.
    /// </summary>
    public void Upgrade(TowerUpgrade aTowerUpgrade)
    {
        // Апгрейдим атрибуты
        UpgradeAttributes(aTowerUpgrade.TowerAttribute);
        // The range may have changed: its square is computed again when next needed.
        sqrAttackRange = null;
    }
    
    #endregion
    
    #region Private methods

    private void ReadAttributesFromXML(XmlNode anAttributesNode)
    {
        Common.ReadData(anAttributesNode, "unlockLevel", ref unlockLevel);
        Common.ReadData(anAttributesNode, "goldCost", ref goldCost);
        Common.ReadData(anAttributesNode, "rateOfFire", ref rateOfFire);
        Common.ReadData(anAttributesNode, "attackRange", ref attackRange);
        // The current damage type is passed in as the starting value.
        int intDamageType = (int)damageType;
        Common.ReadData(anAttributesNode, "damageType", ref intDamageType);
        // A number outside DamageTypes, for example 7 if no member has it, falls back to Phisical.
        if (!Enum.IsDefined(typeof(DamageTypes), intDamageType))
        {
            damageType = DamageTypes.Phisical;
        }
        else
        {
            damageType = (DamageTypes)intDamageType;
        }
        Common.ReadData(anAttributesNode, "damage", ref damageValue);
    }

    /// <summary>
    /// Each Ability node names its TowerAbilityTypes in "type"; types with no ability class are skipped.
    /// </summary>
    private void ReadAbilitiesFromXML(XmlNode anAbilitiesNode)
    {
        if (anAbilitiesNode == null)
        {
            return;
        }
        foreach (XmlNode abilityNode in anAbilitiesNode.SelectNodes("Ability"))
        {
            // If no type is read, -1 matches no case below, so that node is skipped.
            int intAbilityType = -1;
            Common.ReadData(abilityNode, "type", ref intAbilityType);
            TowerAbility ability = null;
            switch ((TowerAbilityTypes)intAbilityType)
            {
                case TowerAbilityTypes.AntiAir:
                    ability = new AntiAir();
                    break;
                case TowerAbilityTypes.DamagePulse:
                    ability = new DamagePulse();
                    break;
            }
            if (ability != null)
            {
                ability.ReadFromXml(abilityNode);
                // Abilities are stored under their own Type, so a repeated type in the XML
                // replaces the earlier one.
                AddAbility(ability.Type, ability);
            }
        }
    }

    private void WriteAttributesToXml(XmlNode anAttributesNode)
    {
        anAttributesNode.WriteNode("unlockLevel", unlockLevel);
        anAttributesNode.WriteNode("goldCost", goldCost);
        anAttributesNode.WriteNode("rateOfFire", rateOfFire);
        anAttributesNode.WriteNode("attackRange", attackRange);
        anAttributesNode.WriteNode("damageType", (int)damageType);
        anAttributesNode.WriteNode("damage", damageValue);
    }

    private void WriteAbilitiesToXml(XmlNode anAbilitiesNode)
    {
        foreach (TowerAbility ability in abilitiesDictionary.Values)
        {
            // Each ability gets its own Ability node with its type written before its data, which
            // is the layout ReadAbilitiesFromXML expects.
            XmlNode abilityNode = Common.CreateNode(anAbilitiesNode, "Ability");
            abilityNode.WriteNode("type", (int)ability.Type);
            ability.WriteToXml(abilityNode);
        }
    }

    /// <summary>
    /// Улучшение атрибутов башен.
    /// </summary>
    private void UpgradeAttributes(TowerUpgradeAttribute aTowerUpgradeAttribute)
    {
        // One signed amount serves both the damage flag and the radius flag; if both are set, both
        // grow by the same amount.
        float signedValue = aTowerUpgradeAttribute.SignedValue;

        // Апгрейд урона и скорострельности (одновременно)
        if (aTowerUpgradeAttribute.isDamageChanged)
        {
            // Each damage upgrade lowers rateOfFire by a fixed 0.01, e.g. 1.00 becomes 0.99, with
            // no lower limit.
            damageValue += signedValue;
            rateOfFire -= 0.01f;
        }

        // Апгрейд радиуса
        if (aTowerUpgradeAttribute.isRadiusChanged)
        {
            // A negative signed value shrinks the range.
            attackRange += signedValue;
        }

        // Апгрейд урона и скорострельности (одновременно)
        if (aTowerUpgradeAttribute.AddingDamageValue > 0f)
        {
            damageValue += aTowerUpgradeAttribute.AddingDamageValue;
            // This lowers rateOfFire a second time. For example, an upgrade with isDamageChanged,
            // a signed value of 2 and an AddingDamageValue of 3 takes damage from 10 to 15 and
            // rateOfFire from 1.00 to 0.98.
            rateOfFire -= 0.01f;
        }

        // Апгрейд радиуса
        if (aTowerUpgradeAttribute.AddingAttackRange > 0f)
        {
            // Only positive additions are applied.
            attackRange += aTowerUpgradeAttribute.AddingAttackRange;
        }
    }

    #endregion
}
