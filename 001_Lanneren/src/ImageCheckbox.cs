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
    /// Write-only; the setter keeps the checked flag and the visible sprite in step.
    /// </summary>
    public bool IsChecked
    {
        set { spriteOn.enabled = isChecked = value; }
    }

    #endregion

	private void OnClick()
	{
        IsChecked = !isChecked;
    }
}
