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
	}

	/// <summary>
	/// Показать панель оверлея для заданного типа моба
	/// </summary>
	/// <param name="aMobType">тип моба</param>
	/// <param name="anIcon">ссылка на иконку</param>
	public void Show(MobTypes aMobType, UISprite anIcon)
	{
	}

	private void OnClose(GameObject aGameObject)
	{
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
