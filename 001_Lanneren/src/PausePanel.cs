using Holoville.HOTween;
using UnityEngine;

// Панель паузы игры
[RequireComponent(typeof(UIPanel))]
public class PausePanel : LocalizedPanel
{
	#region FIELDS
	
	// Ссылка на лейбл PausePanel
	public UILabel label;

	// Ссылка на задний фон
	public UISprite background;

	// длительность всех tween'ов состояния fade in
	public float fadeInTime;

	// длительность всех tween'ов состояния fade out
	public float fadeOutTime;

	// флаг о том, что анимация показа панели запущена
	private bool isFadingIn;

	// флаг о том, что анимация скрытия панели запущена
	private bool isFadingOut;

	// время запуска анимации показа или скрытия панели
	private float timeStart;

	/// <summary>
	/// Set only through IsShown; the property has no getter, so outside code cannot read this flag
	/// back.
	/// </summary>
	private bool isShown;

	#endregion FIELDS
	
	#region PROPERTIES
	
	// Свойство показана ли панель
	public bool IsShown
	{
		#region setter

		// Write-only property: callers can set the shown state but cannot query it.
		set
		{
			isShown = value;
			Show(value);
		}

		#endregion setter
	}
	
	#endregion PROPERTIES
	
	#region METHODS
	
	// отметить панель с параметром Show

	public void Show()
	{
		IsShown = true;
	}
	
	// отметить панель с параметром Hide
	public void Hide()
	{
		IsShown = false;
	}
	
	// отметить панель показана ли она, с помощью анимации
	private void Show(bool shown)
	{
		isFadingIn = shown;
		isFadingOut = !shown;
		// Real time: game time stands still while paused.
		timeStart = Time.realtimeSinceStartup;
		if (shown)
		{
			gameObject.active = true;
		}
	}

	#region UNITY CALLBACKS

	/// <summary>
	/// Overrides the Update of LocalizedPanel; whether the base Update still runs depends on a base
	/// call here.
	/// </summary>
	protected override void Update()
	{
		base.Update();

		if (isFadingIn || isFadingOut)
		{
			float part = (Time.realtimeSinceStartup - timeStart) / (isFadingIn ? fadeInTime : fadeOutTime);
			panel.alpha = isFadingIn ? part : 1f - part;
			if (part >= 1f)
			{
				isFadingIn = isFadingOut = false;
				gameObject.active = isShown;
			}
		}
	}
	
	#endregion UNITY CALLBACKS
	
	#endregion METHODS
}
