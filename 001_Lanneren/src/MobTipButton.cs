using UnityEngine;

/// <summary>
/// Tooltip button for one mob type, placed in TooltipPanel slots.
/// </summary>
public class MobTipButton : TooltipButton
{
	#region FIELDS

	public UISprite icon;

	/// <summary>
	/// Set through Init; TooltipPanel.RemoveMobTipButton finds buttons by this type.
	/// </summary>
	private MobTypes mobType;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Called after taking the button from the pool, so it must reset all state set by earlier use.
	/// </summary>
	public void Init(MobTypes aMobType)
	{
	}

	#endregion METHODS
}
