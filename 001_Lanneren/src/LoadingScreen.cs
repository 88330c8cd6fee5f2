using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
	#region FIELDS

	/// <summary>
	/// Level number 0 stands for the main menu.
	/// </summary>
	public static readonly int MENU_SCREEN = 0;

	// Сцены меню, уровня и экрана загрузки
	private static readonly string MENU_SCENE = "LevelScene";
	private static readonly string GAME_SCENE = "GameScene";
	private static readonly string LOADING_SCENE = "LoadingScene";

	public UIPanel panel;

	public GameObject background;

	public UILabel label;
	public UILabel description;
	public UISlider progressBar;

	/// <summary>
	/// A separate panel above the others, used for the fade.
	/// </summary>
	public UIPanel foregoundPanel;

	// Время, затрачиваемое на затухание через Fade Out
	public float fadingTime;

	// Флаг о том, что уровень загружен
	private bool isLoaded;

	// Флаг о том, что уровень затухает
	private bool isFadingOut;

	// Имя сцены загружаемого уровня
	private string levelName;

	// Ссылка на операцию загрузки уровня
	private AsyncOperation asyncOperation;

	// Время, в которое началось затухание через Fade Out
	private float fadeStartTime;

	// Переменная для хранения номера следующего уровня
	private static int levelNumber;

	#endregion FIELDS

	#region METHODS

	#region LEVEL LOADING

	/// <summary>
	/// Загрузить новый уровень
	/// </summary>
	/// <param name="aLevelNumber">номер нового уровня</param>
	public static void LoadLevel(int aLevelNumber, bool isLoadingScreenShown = true)
	{
		levelNumber = aLevelNumber;
		if (aLevelNumber != MENU_SCREEN)
		{
			Constants.levelIdx = aLevelNumber;
		}
		Application.LoadLevel(isLoadingScreenShown ? LOADING_SCENE : GetSceneName());
	}

	private static string GetSceneName()
	{
		return levelNumber == MENU_SCREEN ? MENU_SCENE : GAME_SCENE;
	}

	#endregion LEVEL LOADING

	/// <summary>
	/// Clicking the background is handled separately from the loading states.
	/// </summary>
	private void OnBackground(GameObject aGameObject)
	{
	}

	#region STATES

	/// <summary>
	/// State methods called from Update: Loading while asyncOperation runs, then Fading over
	/// fadingTime.
	/// </summary>
	private void Loading()
	{
		progressBar.sliderValue = asyncOperation.progress;
		if (asyncOperation.isDone)
		{
			isLoaded = true;
			isFadingOut = true;
			fadeStartTime = Time.time;
		}
	}

	private void Fading()
	{
		panel.alpha = 1f - (Time.time - fadeStartTime) / fadingTime;
		if (panel.alpha <= 0f)
		{
			isFadingOut = false;
			Destroy(gameObject);
		}
	}

	#endregion STATES

	#region UNITY CALLBACKS

	private void Start()
	{
		levelName = GetSceneName();
		asyncOperation = Application.LoadLevelAsync(levelName);
	}

	private void Update()
	{
		if (!isLoaded)
		{
			Loading();
		}
		else if (isFadingOut)
		{
			Fading();
		}
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
