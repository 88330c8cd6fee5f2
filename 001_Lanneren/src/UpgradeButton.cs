using UnityEngine;

/// <summary>
/// Компонент базовой кнопки улучшения для умения или башни
/// </summary>
public abstract class UpgradeButton : MonoBehaviour
{
	#region FIELDS

	/// <summary>
	/// Lock icon that the IsLocked setter drives.
	/// </summary>
	public UISprite lockIcon;

	/// <summary>
	/// Protected so subclasses can use it in ShowUpgradeWindow; set by their Init.
	/// </summary>
	protected UpgradeWindow upgradeWindow;
	protected UIImageButton button;
	protected bool isLocked;

	#endregion FIELDS

	#region PROPERTIES

	public bool IsLocked
	{
		#region setter

		set
		{
			lockIcon.enabled = isLocked = value;
			button.isEnabled = !value;
		}

		#endregion setter
	}

	#endregion PROPERTIES

	#region METHODS

	#region UNITY

	// Обработчик включения компонента
	private void OnEnable()
	{
		IsLocked = isLocked;
	}
	
	#endregion UNITY

	/// <summary>
	/// Обработчик кнопки улучшения
	/// </summary>
	private void OnClick()
	{
		ShowUpgradeWindow();
	}

	/// <summary>
	/// Each subclass fills the window for its own upgrade kind.
	/// </summary>
	protected abstract void ShowUpgradeWindow();

	#region UNITY

	// Метод инициализации
	private void Awake()
	{
		button = GetComponent<UIImageButton>();
	}
	
	#endregion UNITY

	#endregion METHODS
}
