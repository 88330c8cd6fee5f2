/*
 * The menu button for a sealing. Its cost label shows "FREE" or the price as "[nK]", hovering
 * shows the seal description, and a release asks SealingManager to seal.
 */
using System;
using UnityEngine;

public class SealButton : BuildingMenuButton
{
    private Sealing sealing;

    #region Public methods

    public SealButton()
    {
    }
    
    #endregion

    #region Overrided methods
    
    public override void UpdateText()
    {
        // For example, a price of 5 shows "[5K]" and a price of 0 shows "FREE".
        labelCost.text = (sealing.price == 0) ? "FREE" : String.Format("[{0}K]", sealing.price);
    }

    public void Init(Sealing aSealing)
    {
        sealing = aSealing;

        labelCost.text = (sealing.price == 0) ? "FREE" : String.Format("[{0}K]", sealing.price);
    }

    protected override void OnTouchHover(bool isOver)
    {
        // Until Init has set a sealing, hover and release do nothing.
        if (sealing != null)
        {
            BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
            if (isOver)
            {
                _buildingMenu.ShowInfo(DescriptionDictionaryManager.Instance.GetDescription(
                    DescriptionDictonaryTypes.Towers, "Seal"));
            }
            else
            {
                _buildingMenu.HideInfo();
            }
        }
    }

    protected override void OnTouchRelease()
    {
        if (sealing != null)
        {
            Seal();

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

    private void Seal()
    {
        SealingManager.Instance.Seal(sealing);
    }

    #endregion
}
