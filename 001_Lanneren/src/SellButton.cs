/*
 * The menu button for selling the menu's tower. Init shows InteractiveManager's refund as the
 * cost, hovering shows the tower's name and range, and a release asks InteractiveManager to sell.
 */
using UnityEngine;

public class SellButton : BuildingMenuButton
{
    private BaseTower tower;
    private int refundGold;

    #region Public methods

    public SellButton()
    {
    }
    
    #endregion

    #region Overrided methods

    public override void UpdateText()
    {
    }

    public void Init(BaseTower aTower)
    {
        tower = aTower;

        // The refund is worked out once, when the menu opens.
        refundGold = InteractiveManager.Instance.GetRefund(tower);
        labelCost.text = refundGold.ToString();
    }

    protected override void OnTouchHover(bool isOver)
    {
        if (tower != null)
        {
            BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
            if (isOver)
            {
                // The info panel shows the tower object's name as plain text.
                _buildingMenu.ShowInfo(tower.gameObject.name);
                _buildingMenu.ShowExtendedRadius(tower.Attributes.attackRange);
            }
            else
            {
                _buildingMenu.HideInfo();
                _buildingMenu.HideExtendedRadius();
            }
        }
    }

    protected override void OnTouchRelease()
    {
        if (tower != null)
        {
            Sell();

            HideCursor();

            BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
            if (!isHovered)
            {
                _buildingMenu.HideInfo();
                _buildingMenu.HideExtendedRadius();
            }
        }
    }

    #endregion

    #region Private methods

    private void Sell()
    {
        InteractiveManager.Instance.SellTower();
    }

    #endregion
}
