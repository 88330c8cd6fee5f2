/*
 * Base for tooltip buttons that appear, move and vanish through HOTween tweens on unscaled time,
 * so they animate while the game is paused. ShowAt activates the button at zero scale and grows it
 * to full size, enabling its collider only when the growth finishes. Hide disables the collider,
 * shrinks the button and deactivates the object at the end. Clicks reach onClick subscribers with
 * the button itself.
 */
using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Abstract; MobTipButton is its concrete type.
/// </summary>
public abstract class TooltipButton : CachedMonoBehaviour
{
	#region DELEGATES AND EVENTS

	public delegate void ThisDelegate(TooltipButton aButton);

	public event ThisDelegate onClick;

	#endregion DELEGATES AND EVENTS

	#region FIELDS

	public EaseType moveEaseType;
	public float moveTweenDuration;
	public EaseType showEaseType;
	public float showTweenDuration;
	public EaseType hideEaseType;
	public float hideTweenDuration;
	
	#endregion FIELDS

	#region METHODS

	public void MoveTo(Vector3 aTargetPosition)
	{
		// Only the position is tweened and the collider is left as it is, so a button that is
		// sliding to a new slot stays clickable.
		HOTween.To(transform, moveTweenDuration, new TweenParms().UpdateType(UpdateType.TimeScaleIndependentUpdate).Prop("localPosition", aTargetPosition).Ease(moveEaseType));
	}

	public void ShowAt(Vector3 aLocalPosition, float aDelay = 0)
	{
		gameObject.SetActive(true);
		Disable();
		transform.localPosition = aLocalPosition;
		transform.localScale = Vector3.zero;
		HOTween.To(transform, showTweenDuration, new TweenParms().UpdateType(UpdateType.TimeScaleIndependentUpdate).Prop("localScale", Vector3.one).Ease(showEaseType).Delay(aDelay).OnComplete(Enable));
	}

	public void Hide()
	{
		Disable();
		HOTween.To(transform, hideTweenDuration, new TweenParms().UpdateType(UpdateType.TimeScaleIndependentUpdate).Prop("localScale", Vector3.zero).Ease(hideEaseType).OnComplete(OnHide));
	}
	
	protected virtual void OnClick()
	{
		if (onClick != null)
		{
			onClick(this);
		}
	}

	private void Enable()
	{
		collider.enabled = true;
	}
	
	private void Disable()
	{
		collider.enabled = false;
	}

	private void OnHide()
	{
		gameObject.SetActive(false);
	}

	#endregion METHODS
}
