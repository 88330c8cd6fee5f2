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
}
