/*
 * A build-menu button for one tower type. Init loads that type's attributes, sets the icon and the
 * cost label, then sets the lock state. Hovering shows the tower's info and range circle in the
 * building menu, and a release asks InteractiveManager to build it. A locked button ignores both
 * hover and release.
 */
using UnityEngine;

public class BuildButton : BuildingMenuButton
{
    private TowerTypes towerType;
    private TowerAttributes towerAttributes;

    #region Public methods

    public BuildButton()
    {
    }

    public void Init(TowerTypes aTowerType, bool isLocked)
    {
        towerType = aTowerType;
        // These are the shared per-type attributes from TowerManager, without the profile's
        // upgrades; only the cost and the range are read from them.
        towerAttributes = TowerManager.GetAttributes(towerType);

        spriteName = Common.FormPath(Constants.UI_BUILD_FOLDER, towerType.ToString());
        spriteIcon.spriteName = spriteName;
        labelCost.text = towerAttributes.goldCost.ToString();
        // This is set last because the IsLocked setter builds the icon name from spriteName, which
        // is assigned just above.
        IsLocked = isLocked;
    }
    
    #endregion

    #region Overrided methods

    protected override void OnTouchHover(bool isOver)
    {
        if (!IsLocked)
        {
            BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
            if (isOver)
            {
                _buildingMenu.ShowInfo(towerType);
                _buildingMenu.ShowExtendedRadius(towerAttributes.attackRange);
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
        if (!IsLocked)
        {
            Build();

            HideCursor();

            BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
            // HideCursor has just cleared isHovered, so this branch runs after every build and
            // clears the info and the extended radius.
            if (!isHovered)
            {
                _buildingMenu.HideInfo();
                _buildingMenu.HideExtendedRadius();
            }
        }
    }

    #endregion

    private void Build()
    {
        InteractiveManager.Instance.BuildTower(towerType);
    }
}
