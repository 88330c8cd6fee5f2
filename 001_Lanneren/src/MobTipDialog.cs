using UnityEngine;

/// <summary>
/// Dialog opened from a MobTipButton; instances are pooled by TooltipPanel.
/// </summary>
public class MobTipDialog : TooltipDialog
{
	#region FIELDS

	public UISprite background;
	public UILabel labelHeader;
	public UILabel labelDescription;
	public UISprite spriteMobIcon;

	public UIImageButton buttonOk;
	
	/// <summary>
	/// Shared help component that fills in the mob statistics.
	/// </summary>
	public HelpObjectInfo objectInfo;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Called on pooled instances, so earlier contents must be replaced.
	/// </summary>
	public void Init(MobTypes aMobType)
	{
	}

	protected override void Disable()
	{
	}
	
	protected override void Enable()
	{
	}

	protected override void OnHide()
	{
	}

	private void OnOk(GameObject aGameObject)
	{
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
