using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Abstract; MobTipButton is the concrete type shown here.
/// </summary>
public abstract class TooltipButton : CachedMonoBehaviour
{
	#region DELEGATES AND EVENTS

	/// <summary>
	/// The clicked button passes itself, so TooltipPanel can find its slot.
	/// </summary>
	public delegate void ThisDelegate(TooltipButton aButton);

	public event ThisDelegate onClick;

	#endregion DELEGATES AND EVENTS

	#region FIELDS

	/// <summary>
	/// Each tween (move, show, hide) has its own HOTween ease type and duration.
	/// </summary>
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
	}

	/// <summary>
	/// aDelay defaults to 0, which shows the button at once.
	/// </summary>
	public void ShowAt(Vector3 aLocalPosition, float aDelay = 0)
	{
	}

	public void Hide()
	{
	}
	
	protected virtual void OnClick()
	{
	}

	private void Enable()
	{
	}
	
	private void Disable()
	{
	}

	private void OnHide()
	{
	}

	#endregion METHODS
}
