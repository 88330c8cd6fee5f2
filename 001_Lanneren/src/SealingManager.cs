/// <summary>
/// Pays for and seals sealings.
/// </summary>
public class SealingManager : MonoSingleton<SealingManager>
{
    public void Seal(Sealing aSealing)
    {
        LevelController _level = GlobalManager.currentLevelController;
        // A price equal to the gold is affordable; when short, nothing changes and the menu stays
        // open.
        if (aSealing.price <= _level.gold)
        {
            BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
            _level.gold -= aSealing.price;
            // Once set, Sealing.OnPress ignores presses and a SealCondition on this sealing fails.
            aSealing.isSealed = true;
            NGUITools.PlaySound(_buildingMenu.onSealSound, _buildingMenu.onSealSoundVolume);
            _buildingMenu.Hide();
        }
    }
}
