/*
 * Grid entry for one met mob on the help screen. Init stores the type and overlay and names the
 * object and icon after the type, a click opens the overlay for that mob, and UpdateText fetches
 * the localized name.
 */
using UnityEngine;

public class HelpMobLabel : Internationalized
{
	#region FIELDS

	public UIImageButton button;
	public UISprite icon;
	public UILabel label;

	private HelpOverlayPanel overlayPanel;
	private MobTypes mobType;

	#endregion FIELDS

	#region METHODS

	public override void UpdateText()
	{
		label.text = DescriptionDictionaryManager.Instance.GetName(DescriptionDictonaryTypes.Mobs, mobType.ToString());
	}

	public void Init(MobTypes aMobType, HelpOverlayPanel anOverlayPanel)
	{
		mobType = aMobType;
		overlayPanel = anOverlayPanel;
		// The icon sprite takes the enum name, so sprite names must match the mob type names.
		name = aMobType.ToString();
		icon.spriteName = name;
	}

	private void OnButtonClick()
	{
		overlayPanel.Show(mobType, icon);
	}

	#region UNITY CALLBACKS

	protected override void Awake()
	{
		base.Awake();

		UIEventListener.Get(button.gameObject).onClick += aButton => OnButtonClick();
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
