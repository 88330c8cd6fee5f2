using UnityEngine;

public class ImageCheckbox : MonoBehaviour
{
	public UISprite spriteOn;

    private bool isChecked;

    #region Public methods

    public ImageCheckbox()
    {
    }

    /// <summary>
    /// The setter keeps the checked flag and the visible sprite in step.
    /// </summary>
    public bool IsChecked
    {
        get { return isChecked; }
        set { spriteOn.enabled = isChecked = value; }
    }

    #endregion

	private void OnClick()
	{
        IsChecked = !isChecked;
    }
}
