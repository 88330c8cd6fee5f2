using UnityEngine;

/// <summary>
/// Menu button meant to occupy a resource field.
/// </summary>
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
    }

    protected override void OnTouchHover(bool isOver)
    {
    }

    protected override void OnTouchRelease()
    {
    }

    #endregion

    #region Private methods

    private void Occupy()
    {
    }

    #endregion
}
