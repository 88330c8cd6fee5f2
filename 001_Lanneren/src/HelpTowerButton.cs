using UnityEngine;

/// <summary>
/// Компонент кнопки башни в разделе Help
/// </summary>
[RequireComponent(typeof(UIImageButton))]
public class HelpTowerButton : Internationalized
{
	#region FIELDS

	/// <summary>
	/// Lock icon shown for towers the player has not unlocked yet.
	/// </summary>
	public UISprite lockIcon;
	
	/// <summary>
	/// Тип башни
	/// </summary>
	public TowerTypes towerType;

	public HelpOverlayPanel overlayPanel;
	
	private UIImageButton button;
	
	#endregion FIELDS
	
	#region METHODS
	
	/// <summary>
	/// Обработчик клика на кнопку
	/// </summary>
	private void OnClick()
	{
		overlayPanel.Show(towerType, button.target);
	}

	#region UNITY CALLBACKS
	
	protected override void Awake()
	{
		base.Awake();

		button = GetComponent<UIImageButton>();
	}

	/// <summary>
	/// Checked on each enable, so lock state follows progress made since the last showing.
	/// </summary>
	private void OnEnable()
	{
		bool _isLocked = TowerTree.Default.GetNode(towerType).isLocked;
		lockIcon.enabled = _isLocked;
		button.isEnabled = !_isLocked;
	}
	
	#endregion UNITY CALLBACKS

	#endregion METHODS
}
