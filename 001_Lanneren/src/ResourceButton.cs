/*
 * The menu button for a resource field. A release marks the field occupied, plays the occupy sound
 * and closes the menu; hovering does nothing.
 */
using UnityEngine;

public class ResourceButton : BuildingMenuButton
{
    private ResourceField resourceField;

    #region Public methods

    public ResourceButton()
    {
    }

    #endregion

    #region Overrided methods

    public override void UpdateText()
    {
    }

    public void Init(ResourceField aResourceField)
    {
        resourceField = aResourceField;
    }

    protected override void OnTouchHover(bool isOver)
    {
    }

    protected override void OnTouchRelease()
    {
        // Until Init has given it a field, a release does nothing.
        if (resourceField != null)
        {
            Occupy();

            HideCursor();
        }
    }

    #endregion

    #region Private methods

    private void Occupy()
    {
        BuildingMenuPanel _buildingMenu = BuildingMenuPanel.Instance;
        resourceField.isOccupied = true;
        NGUITools.PlaySound(_buildingMenu.onOccupySound, _buildingMenu.onOccupySoundVolume);
        // Hide closes the whole menu and starts the camera zoom-out.
        _buildingMenu.Hide();
    }

    #endregion
}
