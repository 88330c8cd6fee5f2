using UnityEngine;

/// <summary>
/// Main menu: slots, difficulty, navigation, and the panels it fades out.
/// </summary>
public class MainScreenPanel : Internationalized
{
	#region FIELDS

	private static readonly string MORE_GAMES_URL = "http://example.com/games";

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
		foreach (UIPanel _panel in new UIPanel[] { panelMapWindow, panelShop, panelOptions, panelSlots, panelUpgrade, panelHelp, panelWorldMap })
		{
			_panel.alpha = 0f;
			_panel.gameObject.active = false;
		}
		panelDifficulties.active = false;
	}

	/// <summary>
	/// Показать панель, скрыв остальные
	/// </summary>
	private void ShowPanel(UIPanel aPanel)
	{
		HidePanels();
		aPanel.alpha = 1f;
		aPanel.gameObject.active = true;
	}

	/// <summary>
	/// Показать или спрятать журнал в зависимости от флага show
	/// </summary>
	public void ShowLevelSelectionScreen(bool show)
	{
		ShowPanel(show ? panelWorldMap : panelSlots);
		panelDifficulties.active = show;
		isLevelSelectionScreenShown = show;
	}

	/// <summary>
	/// Internationalized hook; runs again when the language changes.
	/// </summary>
	public override void UpdateText()
	{
		foreach (SlotButton _slotButton in slotButtons)
		{
			_slotButton.UpdateText();
		}
	}

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик нажатия кнопки Shop
	/// </summary>
	private void OnShop()
	{
		ShowPanel(panelShop);
	}

	/// <summary>
	/// Обработчик нажатия кнопки Options
	/// </summary>
	private void OnOptions()
	{
		ShowPanel(panelOptions);
	}

	/// <summary>
	/// Обработчик нажатия кнопки Slot
	/// </summary>
	/// <param name="aButton">Нажатая кнопка</param>
	private void OnSlot(SlotButton aButton)
	{
		Profile _profile = Profile.Load(aButton.profileIndex);
		if (_profile == null)
		{
			_profile = new Profile();
			_profile.index = aButton.profileIndex;
		}
		Profile.Current = _profile;
		// Блокировки башен по уровню профиля
		TowerTree.Default.UpdateNodes(_profile.level);
		ShowLevelSelectionScreen(true);
		// Shows the profile's difficulty and saves it, so an empty slot becomes used
		OnDifficulty(_profile.difficulty);
	}

	/// <summary>
	/// Обработчик нажатия на кнопку Upgradess
	/// </summary>
	private void OnUpgrades()
	{
		ShowPanel(panelUpgrade);
	}

	/// <summary>
	/// Обработчик нажатия на кнопку Help
	/// </summary>
	private void OnHelp()
	{
		ShowPanel(panelHelp);
	}

	/// <summary>
	/// Обработчик кнопки Back панелей: вернуться к экрану, с которого панель открыта
	/// </summary>
	private void OnBack()
	{
		ShowLevelSelectionScreen(isLevelSelectionScreenShown);
	}

	/// <summary>
	/// Обработчик нажатия кнопки выбора сложности
	/// </summary>
	/// <param name="aDifficultyType">тип сложности</param>
	private void OnDifficulty(DifficultyTypes aDifficultyType)
	{
		buttonEasy.IsSelected = aDifficultyType == DifficultyTypes.Easy;
		buttonNormal.IsSelected = aDifficultyType == DifficultyTypes.Normal;
		buttonHard.IsSelected = aDifficultyType == DifficultyTypes.Hard;
		Profile.Current.difficulty = aDifficultyType;
		Profile.Current.Save();
	}

	/// <summary>
	/// Обработчик кнопки Quit
	/// </summary>
	private void OnQuit()
	{
		Application.Quit();
	}

	/// <summary>
	/// Обработчик кнопки "More Games"
	/// </summary>
	private void OnMoreGames()
	{
		Application.OpenURL(MORE_GAMES_URL);
	}

	#endregion OBJECT CALLBACKS

	#region UNITY CALLBACKS

	protected override void Awake()
	{
		base.Awake();

		UIEventListener.Get(buttonShop.gameObject).onClick += aButton => OnShop();
		UIEventListener.Get(buttonOptions.gameObject).onClick += aButton => OnOptions();
		UIEventListener.Get(buttonUpgrades.gameObject).onClick += aButton => OnUpgrades();
		UIEventListener.Get(buttonHelp.gameObject).onClick += aButton => OnHelp();
		UIEventListener.Get(buttonQuit.gameObject).onClick += aButton => OnQuit();
		UIEventListener.Get(buttonMoreGames.gameObject).onClick += aButton => OnMoreGames();
		foreach (SlotButton _slotButton in slotButtons)
		{
			_slotButton.onClick += OnSlot;
		}
		foreach (UIImageButton _button in new UIImageButton[] { panelShop.GetComponent<ShopScreenPanel>().buttonBack,
			panelOptions.GetComponent<OptionScreenPanel>().buttonBack, panelUpgrade.GetComponent<UpgradeScreenPanel>().buttonBack,
			panelHelp.GetComponent<HelpScreenPanel>().buttonBack })
		{
			UIEventListener.Get(_button.gameObject).onClick += aButton => OnBack();
		}
		buttonEasy.onClick += OnDifficulty;
		buttonNormal.onClick += OnDifficulty;
		buttonHard.onClick += OnDifficulty;
	}

	private void Start()
	{
		ShowLevelSelectionScreen(false);
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
