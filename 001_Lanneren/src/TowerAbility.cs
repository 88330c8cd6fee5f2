/*
 * Base of tower abilities: TowerAttributes keys each one by its Type and stores it in an Ability
 * XML node.
 */
using UnityEngine;
using System.Xml;

public abstract class TowerAbility
{
    #region Public methods

    public abstract TowerAbilityTypes Type { get; }
    
    public abstract void ReadFromXml(XmlNode anAbilityNode);
    public abstract void WriteToXml(XmlNode anAbilityNode);
    
    #endregion
}
