using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Abstract; MobTipDialog is the concrete type shown here.
/// </summary>
public abstract class TooltipDialog : CachedMonoBehaviour
{
	#region DELEGATES AND EVENTS

	public delegate void ThisDelegate(TooltipDialog aDialog);

	/// <summary>
	/// The hidden dialog passes itself, so TooltipPanel can return it to its pool.
	/// </summary>
	public event ThisDelegate onHide;

	#endregion DELEGATES AND EVENTS

	#region FIELDS

	public EaseType moveEaseType;
	public float moveTweenDuration;
	public AudioClip onShowSound;

	#endregion FIELDS

	#region METHODS

	public void Show()
	{
	}

	public void Hide()
	{
	}

	protected virtual void Enable()
	{
	}
	
	protected virtual void Disable()
	{
	}

	protected virtual void OnHide()
	{
	}

	/// <summary>
	/// Takes a flag so one method can both pause and resume the game.
	/// </summary>
	private void PauseGame(bool isPaused)
	{
	}

	#endregion METHODS
}
