/*
 * Tooltip button bound to one mob type. Init records the type, names the icon sprite after it, and
 * stops any tween left on its transform when the button is reused from the pool.
 */
using Holoville.HOTween;
using UnityEngine;

public class MobTipButton : TooltipButton
{
	#region FIELDS

	public UISprite icon;

	private MobTypes mobType;

	#endregion FIELDS

	#region PROPERTIES

	public MobTypes MobType
	{
		get { return mobType; }
	}

	#endregion PROPERTIES

	#region METHODS

	public void Init(MobTypes aMobType)
	{
		mobType = aMobType;
		icon.spriteName = aMobType.ToString();
		// Hidden until TooltipPanel shows it in a slot
		HOTween.Kill(transform);
		gameObject.SetActive(false);
	}

	#endregion METHODS
}
