/// <summary>
/// Builds and sells towers on the object the building menu is open for.
/// </summary>
public class InteractiveManager : MonoSingleton<InteractiveManager>
{
    /// <summary>
    /// Truncates TotalCost times refundPercent toward zero: a TotalCost of 150 at 0.5 gives 75.
    /// After upgrades TotalCost also holds the prices of the replaced towers, so the refund covers
    /// the whole chain.
    /// </summary>
    public int GetRefund(BaseTower aTower)
    {
        return (int)(aTower.TotalCost * GlobalManager.currentLevelController.refundPercent);
    }

    /// <summary>
    /// Builds on the selected site, hiding it, or upgrades the selected tower.
    /// </summary>
    public void BuildTower(TowerTypes aTowerType)
    {
        LevelController _level = GlobalManager.currentLevelController;
        // Nothing happens for None or when gold is short; gold equal to the price is enough to
        // build.
        if (aTowerType == TowerTypes.None || TowerManager.GetAttributes(aTowerType).goldCost > _level.gold)
        {
            return;
        }
        BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
        InteractiveObject _place = _buildingMenu.CurrentInteractiveObject;
        BaseTower _oldTower = _place as BaseTower;
        BaseTower _tower = PoolManager.Spawn(aTowerType);
        // An upgrade lands exactly where the old tower stood, which is where its site stood;
        // SellTower relies on this to find the site again.
        _tower.transform.position = _place.transform.position;
        _tower.TotalCost = TowerManager.GetAttributes(aTowerType).goldCost;
        // Only this type's price is charged; TotalCost grows below on upgrades so a refund counts
        // every step.
        _level.gold -= _tower.TotalCost;
        _buildingMenu.Hide();
        if (_oldTower == null)
        {
            // The hidden site stays in the location's site list and is shown again when the tower
            // is sold.
            _place.gameObject.active = false;
            NGUITools.PlaySound(_buildingMenu.onBuildSound, _buildingMenu.onBuildSoundVolume);
            GameEventManager.Notify(new TowerEvent(TowerEvent.ActionTypes.Build, aTowerType));
        }
        else
        {
            _tower.TotalCost += _oldTower.TotalCost;
            _oldTower.OnDespawn();
            PoolManager.Despawn(_oldTower);
            NGUITools.PlaySound(_buildingMenu.onUpgradeSound, _buildingMenu.onUpgradeSoundVolume);
            GameEventManager.Notify(new TowerEvent(TowerEvent.ActionTypes.Upgrade, aTowerType));
        }
        _tower.OnSpawn();
        _buildingMenu.LastBuiltTower = _tower;
    }

    /// <summary>
    /// Sells the selected tower and shows the site under it again.
    /// </summary>
    public void SellTower()
    {
        BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
        // The cast throws when the selection is a site rather than a tower.
        BaseTower _tower = (BaseTower)_buildingMenu.CurrentInteractiveObject;
        GlobalManager.currentLevelController.gold += GetRefund(_tower);
        _buildingMenu.Hide();
        // The site is matched by exact position; with no match Find gives null and this line
        // throws.
        GlobalManager.currentLocation.constructionSiteList.Find(_site => _site.transform.position == _tower.transform.position).gameObject.active = true;
        _tower.OnDespawn();
        PoolManager.Despawn(_tower);
        NGUITools.PlaySound(_buildingMenu.onSellSound, _buildingMenu.onSellSoundVolume);
        GameEventManager.Notify(new TowerEvent(TowerEvent.ActionTypes.Sell, _tower.towerType));
    }
}
