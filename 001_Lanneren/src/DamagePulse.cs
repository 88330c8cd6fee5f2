using System.Xml;
using UnityEngine;

/// <summary>
/// Tower ability that hurts every mob around the tower at intervals.
/// </summary>
public class DamagePulse : TowerAbility
{
    public float time;
    public float range;
    public float value;

    public bool enabled;
    public Transform attachTransform;

    public override TowerAbilityTypes Type
    {
        get { return TowerAbilityTypes.DamagePulse; }
    }

    public override void ReadFromXml(XmlNode anAbilityNode)
    {
        Common.ReadData(anAbilityNode, "time", ref time);
        Common.ReadData(anAbilityNode, "range", ref range);
        Common.ReadData(anAbilityNode, "value", ref value);
    }

    public override void WriteToXml(XmlNode anAbilityNode)
    {
        anAbilityNode.WriteNode("time", time);
        anAbilityNode.WriteNode("range", range);
        anAbilityNode.WriteNode("value", value);
    }

    /// <summary>
    /// Starts the pulse effect at the tower while the ability is enabled.
    /// </summary>
    public void StartEffect()
    {
        if (enabled)
        {
            PoolManager.Spawn(EffectTypes.WispExplosion).transform.position = attachTransform.position;
        }
    }
}
