using UnityEngine;

/// <summary>
/// First screen: fades in, loads bundles, then hands over to mainScreenPanel.
/// </summary>
public class IntroScreen : FadingPanel
{
	#region FIELDS
	
	public GameObject background;

	public GameObject label;
	
	public GameObject progressBar;
	
	/// <summary>
	/// Error window shown in place of the main menu.
	/// </summary>
	public GameObject errorWindow;

	/// <summary>
	/// Delay before the black screen panel starts its fade.
	/// </summary>
	public float blackScreenFadeDelay;

	public FadingPanel blackScreenPanel;

	public MainScreenPanel mainScreenPanel;

	// Ссылка на прогресс бар загрузки
	public UISlider progressBarSlider;

	// Ссылка на лэйбл прогресс бара
	public UILabel progressBarLabel;

	// Время задержки включения музыки в главном меню
	public float playMenuMusicDelay;

	// Флаг загрузки бандлов
	private bool isLoadingBundles;

	// Флаг окончания работы скрипта
	private bool isFadingEnded;

	// Флаг наличия логотипа
	private bool hasBackground;

	/// <summary>
	/// Not the same as isLoadingBundles: this one says whether to load, the other whether loading
	/// is running.
	/// </summary>
	private bool loadBundles;

	#endregion FIELDS
	
	#region METHODS
	
	#region UNITY CALLBACKS

	protected override void Awake()
	{
	}

	protected override void Update()
	{
	}

	#endregion UNITY CALLBACKS

	/// <summary>
	/// Инициализация панели
	/// </summary>
	private void InitAd()
	{
		
	}

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик окончания затухания заднего фона
	/// </summary>
	private void OnBlackScreenEndFadingOut()
	{
	}

	/// <summary>
	/// Обработчик начала загрузки бандлов
	/// </summary>
	private void OnBlackScreenBeginFading()
	{
	}

	/// <summary>
	/// Обработчик заднего фона
	/// </summary>
	private void OnIntroBackground()
	{
	}

	#endregion OBJECT CALLBACKS

	#region STATES

	/// <summary>
	/// Состояние панели загрузки бандлов
	/// </summary>
	private void LoadingBundles()
	{
	}

	#endregion STATES

	#endregion METHODS

	/// <summary>
	/// Start is outside the regions but is still a Unity callback and runs after Awake.
	/// </summary>
	private void Start()
	{
	}
}
