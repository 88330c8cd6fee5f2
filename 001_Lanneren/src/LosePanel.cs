using UnityEngine;

/// <summary>
/// Base class for WinPanel, which reuses the Quit and Restart buttons and the show sound.
/// </summary>
public class LosePanel : MonoBehaviour
{
	#region FIELDS
	
	/// <summary>
	/// Quit and Restart are NGUI buttons; their handlers take the pressed GameObject.
	/// </summary>
	public UIButton buttonQuit;
	public UIButton buttonRestart;

	/// <summary>
	/// Sound for the panel appearing, played at onShowSoundVolume.
	/// </summary>
	public AudioClip onShowSound;

	public float onShowSoundVolume;
	
	#endregion FIELDS
	
	#region METHODS
	
	/// <summary>
	/// Показать панель результата
	/// </summary>
	public void Show()
	{
		gameObject.active = true;
		NGUITools.PlaySound(onShowSound, onShowSoundVolume);
	}
	
	/// <summary>
	/// Скрыть панель самостоятельно
	/// </summary>
	/// <remarks>Панель обычно скрывается вызывающим её верхним классом</remarks>
	public void Hide()
	{
		gameObject.active = false;
	}
	
	/// <summary>
	/// Обработчик кнопки Quit
	/// </summary>
	/// <param name="aGameObject">Кнопка</param>
	private void OnQuit(GameObject aGameObject)
	{
		LoadingScreen.LoadLevel(LoadingScreen.MENU_SCREEN);
	}

	/// <summary>
	/// Обработчик кнопки Restart
	/// </summary>
	/// <param name="aGameObject">Кнопка</param>
	private void OnRestart(GameObject aGameObject)
	{
		LoadingScreen.LoadLevel(Constants.levelIdx);
	}

	#region UNITY CALLBACKS
	
	/// <summary>
	/// Метод инициализации
	/// </summary>
	protected virtual void Awake()
	{
		UIEventListener.Get(buttonQuit.gameObject).onClick += OnQuit;
		UIEventListener.Get(buttonRestart.gameObject).onClick += OnRestart;
	}

	#endregion UNITY CALLBACKS
	
	#endregion METHODS
}
