using UnityEngine;

/// <summary>
/// Adds a tower-specific attribute kind to the shared action and value pair.
/// </summary>
public class TowerUpgradeAttribute : UpgradeAttribute {
    public TowerUpgradeAttributeTypes type;

    /// <summary>
    /// Sums of several attributes, set by TowerUpgrade.TowerAttribute.
    /// </summary>
    public float AddingDamageValue;
    public float AddingAttackRange;

    /// <summary>
    /// Signed change: Reduce gives the value negated.
    /// </summary>
    public float SignedValue {
        get { return action == UpgradeActionTypes.Reduce ? -value : value; }
    }

    public bool isDamageChanged {
        get { return action != UpgradeActionTypes.Set && type == TowerUpgradeAttributeTypes.Damage; }
    }

    public bool isRadiusChanged {
        get { return action != UpgradeActionTypes.Set && type == TowerUpgradeAttributeTypes.Range; }
    }
}
