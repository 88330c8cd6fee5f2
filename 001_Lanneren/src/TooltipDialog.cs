using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Abstract; MobTipDialog is its concrete type.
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

	// Time scale before the pause, restored after it
	private float timeScale;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Slides in from above the screen; the game stays paused until the dialog is hidden.
	/// </summary>
	public void Show()
	{
		gameObject.SetActive(true);
		PauseGame(true);
		NGUITools.PlaySound(onShowSound);
		Disable();
		transform.localPosition = new Vector3(0f, Screen.height, 0f);
		MoveTo(Vector3.zero, Enable);
	}

	public void Hide()
	{
		Disable();
		MoveTo(new Vector3(0f, Screen.height, 0f), OnHide);
	}

	// The dialogs switch their own buttons
	protected virtual void Enable()
	{
	}
	
	protected virtual void Disable()
	{
	}

	protected virtual void OnHide()
	{
		gameObject.SetActive(false);
		PauseGame(false);
		if (onHide != null)
		{
			onHide(this);
		}
	}

	private void MoveTo(Vector3 aLocalPosition, TweenDelegate.TweenCallback anOnComplete)
	{
		HOTween.To(transform, moveTweenDuration, new TweenParms().UpdateType(UpdateType.TimeScaleIndependentUpdate)
			.Prop("localPosition", aLocalPosition).Ease(moveEaseType).OnComplete(anOnComplete));
	}

	/// <summary>
	/// Takes a flag so one method can both pause and resume the game.
	/// </summary>
	private void PauseGame(bool isPaused)
	{
		// Not TimeController.Pause: its pause panel would cover the dialog
		if (isPaused)
		{
			timeScale = Time.timeScale;
		}
		Time.timeScale = isPaused ? 0f : timeScale;
	}

	#endregion METHODS
}
