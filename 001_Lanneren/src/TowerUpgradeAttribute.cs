using UnityEngine;

/// <summary>
/// Adds a tower-specific attribute kind to the shared action and value pair.
/// </summary>
public class TowerUpgradeAttribute : UpgradeAttribute {
    public TowerUpgradeAttributeTypes type;
}
