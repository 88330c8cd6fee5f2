using UnityEngine;

/// <summary>
/// First screen: fades in, loads bundles, then hands over to mainScreenPanel.
/// </summary>
public class IntroScreen : FadingPanel
{
	#region FIELDS

	// Загрузчики данных игры, по одному за кадр
	private static readonly System.Action[] LOADERS =
	{
		MainSettings.Load, () => _ = LocalizationController.Instance, TowerManager.Load, DamageManager.Load,
		UpgradeManager.Load, TowerTree.Load, RegionManager.Load, GameEventManager.LoadActions
	};
	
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

	// Номер следующего загрузчика
	private int loadingStep;

	#endregion FIELDS
	
	#region METHODS
	
	#region UNITY CALLBACKS

	protected override void Awake()
	{
		base.Awake();

		hasBackground = background != null;
		// The data stays loaded when the menu comes back from a level
		loadBundles = RegionManager.regionsDictionary == null;
		onBeginFading += OnIntroBackground;
		blackScreenPanel.onBeginFading += OnBlackScreenBeginFading;
		blackScreenPanel.onEndFadingOut += OnBlackScreenEndFadingOut;
	}

	protected override void Update()
	{
		base.Update();

		if (isLoadingBundles)
		{
			LoadingBundles();
		}
	}

	#endregion UNITY CALLBACKS

	/// <summary>
	/// Инициализация панели
	/// </summary>
	private void InitAd()
	{
		if (!MainSettings.AdFree)
		{
			MainSettings.ChartBoostInit();
		}
	}

	#region OBJECT CALLBACKS

	/// <summary>
	/// Обработчик окончания затухания заднего фона
	/// </summary>
	private void OnBlackScreenEndFadingOut()
	{
		isFadingEnded = true;
		gameObject.SetActiveRecursively(false);
		mainScreenPanel.gameObject.active = true;
		Invoke("PlayMenuMusic", playMenuMusicDelay);
	}

	/// <summary>
	/// Включить музыку главного меню, если она не выключена
	/// </summary>
	private void PlayMenuMusic()
	{
		SoundManager.Instance.IsMusicOff = !MainSettings.Music;
	}

	/// <summary>
	/// Обработчик начала загрузки бандлов
	/// </summary>
	private void OnBlackScreenBeginFading()
	{
		if (loadBundles)
		{
			isLoadingBundles = true;
		}
		else
		{
			blackScreenPanel.StartFading(true);
		}
	}

	/// <summary>
	/// Обработчик заднего фона
	/// </summary>
	private void OnIntroBackground()
	{
		blackScreenPanel.StartFading(false, blackScreenFadeDelay);
	}

	#endregion OBJECT CALLBACKS

	#region STATES

	/// <summary>
	/// Состояние панели загрузки бандлов
	/// </summary>
	private void LoadingBundles()
	{
		progressBar.active = true;
		try
		{
			LOADERS[loadingStep]();
		}
		catch (System.Exception anException)
		{
			XTDDebug.LogException(anException);
			isLoadingBundles = false;
			errorWindow.active = true;
			return;
		}
		loadingStep++;
		progressBarSlider.sliderValue = (float)loadingStep / LOADERS.Length;
		progressBarLabel.text = Mathf.RoundToInt(progressBarSlider.sliderValue * 100f) + "%";
		if (loadingStep == LOADERS.Length)
		{
			isLoadingBundles = false;
			InitAd();
			blackScreenPanel.StartFading(true);
		}
	}

	#endregion STATES

	#endregion METHODS

	/// <summary>
	/// Start is outside the regions but is still a Unity callback and runs after Awake.
	/// </summary>
	private void Start()
	{
		if (hasBackground)
		{
			StartFading(false);
		}
		else
		{
			OnIntroBackground();
		}
	}
}
