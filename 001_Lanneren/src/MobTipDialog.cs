/*
 * Pausing dialog that describes one mob. Init fills the header, description and icon from the
 * description dictionary, and the stats panel from the mob's prefab. The OK button hides the
 * dialog, and it is enabled only while the dialog rests on screen, because the base class calls
 * Disable before each slide and Enable after sliding in.
 */
using UnityEngine;

public class MobTipDialog : TooltipDialog
{
	#region FIELDS

	public UISprite background;
	public UILabel labelHeader;
	public UILabel labelDescription;
	public UISprite spriteMobIcon;

	public UIImageButton buttonOk;
	
	public HelpObjectInfo objectInfo;

	#endregion FIELDS

	#region METHODS

	public void Init(MobTypes aMobType)
	{
		string _name = aMobType.ToString();
		labelHeader.text = DescriptionDictionaryManager.Instance.GetName(DescriptionDictonaryTypes.Mobs, _name);
		labelDescription.text = DescriptionDictionaryManager.Instance.GetDescription(DescriptionDictonaryTypes.Mobs, _name);
		spriteMobIcon.spriteName = _name;
		objectInfo.Init(aMobType);
	}

	protected override void Disable()
	{
		base.Disable();
		buttonOk.isEnabled = false;
	}
	
	protected override void Enable()
	{
		base.Enable();
		buttonOk.isEnabled = true;
	}

	protected override void OnHide()
	{
		base.OnHide();
	}

	private void OnOk(GameObject aGameObject)
	{
		Hide();
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
		UIEventListener.Get(buttonOk.gameObject).onClick += OnOk;
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
