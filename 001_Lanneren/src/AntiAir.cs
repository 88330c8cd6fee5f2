/*
 * Marks a tower as anti-air: TowerAttributes.AirTower is true while this ability is present. It
 * reads and writes no XML data of its own.
 */
using UnityEngine;
using System.Xml;

public class AntiAir : TowerAbility
{
    #region Public methods

    public AntiAir()
    {
    }

    public override TowerAbilityTypes Type
    {
        get { return TowerAbilityTypes.AntiAir; }
    }

    public override void ReadFromXml(System.Xml.XmlNode anAbilityNode)
    {
        
    }

    public override void WriteToXml(System.Xml.XmlNode anAbilityNode)
    {
        
    }

    #endregion
}
