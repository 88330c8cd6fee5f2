using UnityEngine;

/// <summary>
/// Main menu: slots, difficulty, navigation, and the panels it fades out.
/// </summary>
public class MainScreenPanel : Internationalized
{
	#region FIELDS

	// Кнопка открытия магазина
	public UIButton buttonShop;
	
	/// <summary>
	/// Opens panelOptions; every screen panel below is faded by alpha when the screen changes.
	/// </summary>
	public UIButton buttonOptions;

	// Слоты-компоненты для работы с сохранениями игроков
	public SlotButton[] slotButtons;

	// Кнопка Upgrades в экране MainMenu
	public UIButton buttonUpgrades;

	// Кнопка Help в экране MainMenu
	public UIButton buttonHelp;

	// Кнопка выхода из игры
	public UIImageButton buttonQuit;

	// Кнопка перехода к другим играм
	public UIButton buttonMoreGames;
	
	// Кнопки сложности
	public DifficultyButton buttonEasy;
	/// <summary>
	/// The three difficulty buttons all report to OnDifficulty through their onClick.
	/// </summary>
	public DifficultyButton buttonNormal;
	public DifficultyButton buttonHard;

	// Панели для альфа-закрытия панелей при переключении экрана
	public UIPanel panelMapWindow;
	public UIPanel panelShop;
	public UIPanel panelOptions;
	public UIPanel panelSlots;
	public UIPanel panelUpgrade;
	public UIPanel panelHelp;
	public UIPanel panelWorldMap;

	// Панель кнопок сложности
	public GameObject panelDifficulties;

	// Флаг, который определяет показан ли журнал
	private bool isLevelSelectionScreenShown;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Скрыть все панели
	/// </summary>
	public void HidePanels()
	{
	}

	/// <summary>
	/// Показать или спрятать журнал в зависимости от флага show
	/// </summary>
	public void ShowLevelSelectionScreen(bool show)
	{
	}

	/// <summary>
	/// Internationalized hook; runs again when the language changes.
	/// </summary>
	public override void UpdateText()
	{
	}

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик нажатия кнопки Shop
	/// </summary>
	private void OnShop()
	{
	}

	/// <summary>
	/// Обработчик нажатия кнопки Options
	/// </summary>
	private void OnOptions()
	{
	}

	/// <summary>
	/// Обработчик нажатия кнопки Slot
	/// </summary>
	/// <param name="aButton">Нажатая кнопка</param>
	private void OnSlot(SlotButton aButton)
	{
	}

	/// <summary>
	/// Обработчик нажатия на кнопку Upgradess
	/// </summary>
	private void OnUpgrades()
	{
	}

	/// <summary>
	/// Обработчик нажатия на кнопку Help
	/// </summary>
	private void OnHelp()
	{
	}

	/// <summary>
	/// Обработчик нажатия кнопки выбора сложности
	/// </summary>
	/// <param name="aDifficultyType">тип сложности</param>
	private void OnDifficulty(DifficultyTypes aDifficultyType)
	{
	}

	/// <summary>
	/// Обработчик кнопки Quit
	/// </summary>
	private void OnQuit()
	{
	}

	/// <summary>
	/// Обработчик кнопки "More Games"
	/// </summary>
	private void OnMoreGames()
	{
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	protected override void Awake()
	{
	}

	private void Start()
	{
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
