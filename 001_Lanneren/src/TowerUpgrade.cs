using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One purchasable level of a tower upgrade group, keyed by level inside UpgradeManager.
/// </summary>
public class TowerUpgrade {
    public int level;
    public int cost;
    /// <summary>
    /// Concrete tower types this upgrade applies to, parsed from the towers child list.
    /// </summary>
    public List<TowerTypes> towers;
    public List<TowerUpgradeAttribute> attributes;

    /// <summary>
    /// All attributes of the upgrade as one: damage and range added up, so each is applied once.
    /// </summary>
    public TowerUpgradeAttribute TowerAttribute
    {
        get
        {
            TowerUpgradeAttribute sum = new TowerUpgradeAttribute();
            sum.action = UpgradeActionTypes.Set;
            foreach (TowerUpgradeAttribute attribute in attributes)
            {
                if (attribute.type == TowerUpgradeAttributeTypes.Damage)
                {
                    sum.AddingDamageValue += attribute.SignedValue;
                }
                else if (attribute.type == TowerUpgradeAttributeTypes.Range)
                {
                    sum.AddingAttackRange += attribute.SignedValue;
                }
            }
            return sum;
        }
    }
}
