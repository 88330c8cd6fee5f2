using UnityEngine;

/// <summary>
/// Inherits Quit, Restart and the show sound from LosePanel, and adds stars and the Next Level
/// button.
/// </summary>
public class WinPanel : LosePanel
{
	#region FIELDS
	
	// Имена иконок-звёздочек для нарисованной и серой
	public string goldStarIconName;
	/// <summary>
	/// Sprite names rather than sprites; each entry of starIcons is switched between these two
	/// names.
	/// </summary>
	public string grayStarIconName;

	// Ссылки на иконки-звёздочек результата
	public UISprite[] starIcons;

	// Ссылка на кнопку Next Level
	public UIButton buttonNextLevel;

	// Ссылка на панель апгрейда
	public UpgradeScreenPanel upgradeScreenPanel;
	
	#endregion FIELDS
	
	#region METHODS
	
	#region UNITY CALLBACKS
	
	/// <summary>
	/// Метод инициализации
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(buttonNextLevel.gameObject).onClick += OnNextLevel;
	}
	
	#endregion UNITY CALLBACKS
	
	/// <summary>
	/// Показать панель результата
	/// </summary>
	/// <param name="aStarNumber">номер уровня производительности при прохождении игры</param>
	public void Show(int aLifePoints, int aStarNumber)
	{
		Show();
		for (int i = 0; i < starIcons.Length; ++i)
		{
			starIcons[i].spriteName = i < aStarNumber ? goldStarIconName : grayStarIconName;
		}
	}
	
	/// <summary>
	/// Обработчик кнопки Next Level
	/// </summary>
	/// <param name="aGameObject">Кнопка</param>
	private void OnNextLevel(GameObject aGameObject)
	{
		// Experience is spent on the upgrade panel first; its Continue loads the next level.
		upgradeScreenPanel.gameObject.active = true;
	}
	
	#endregion METHODS
}
