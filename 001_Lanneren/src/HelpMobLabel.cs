using UnityEngine;

/// <summary>
/// Internationalized, so UpdateText runs again when the language changes.
/// </summary>
public class HelpMobLabel : Internationalized
{
	#region FIELDS

	public UIImageButton button;
	public UISprite icon;
	public UILabel label;

	/// <summary>
	/// Stored by Init; the click opens this overlay for mobType.
	/// </summary>
	private HelpOverlayPanel overlayPanel;
	private MobTypes mobType;

	#endregion FIELDS

	#region METHODS

	public override void UpdateText()
	{
	}

	public void Init(MobTypes aMobType, HelpOverlayPanel anOverlayPanel)
	{
	}

	private void OnButtonClick()
	{
	}

	#region UNITY CALLBACKS

	protected override void Awake()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
