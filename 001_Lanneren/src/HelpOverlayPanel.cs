using UnityEngine;

/// <summary>
/// Shared overlay that HelpTowerButton and HelpMobLabel open.
/// </summary>
public class HelpOverlayPanel : MonoBehaviour
{
	#region FIELDS

	public UILabel title;

	public UISprite icon;

	public UIImageButton buttonClose;

	public HelpObjectInfo objectInfo;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Показать панель оверлея для заданного типа башни
	/// </summary>
	/// <param name="aTowerType">тип башни</param>
	/// <param name="anIcon">ссылка на иконку</param>
	public void Show(TowerTypes aTowerType, UISprite anIcon)
	{
		gameObject.active = true;
		title.text = DescriptionDictionaryManager.Instance.GetName(DescriptionDictonaryTypes.Towers, aTowerType.ToString());
		icon.spriteName = anIcon.spriteName;
		objectInfo.Init(aTowerType);
	}

	/// <summary>
	/// Показать панель оверлея для заданного типа моба
	/// </summary>
	/// <param name="aMobType">тип моба</param>
	/// <param name="anIcon">ссылка на иконку</param>
	public void Show(MobTypes aMobType, UISprite anIcon)
	{
		gameObject.active = true;
		title.text = DescriptionDictionaryManager.Instance.GetName(DescriptionDictonaryTypes.Mobs, aMobType.ToString());
		icon.spriteName = anIcon.spriteName;
		objectInfo.Init(aMobType);
	}

	private void OnClose(GameObject aGameObject)
	{
		gameObject.active = false;
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
		UIEventListener.Get(buttonClose.gameObject).onClick += OnClose;
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
