using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Helper marking a swap target, animated with HOTween rotation and scale tweens.
/// </summary>
public class SwapTarget : GameHelper
{
	public Transform geometry;
	
	/// <summary>
	/// Duration and easing are set separately for the rotation and the scale tweens.
	/// </summary>
	public float tweenRotateDuration;
	public float tweenScaleDuration;
	public EaseType easeRotateType;
	public EaseType easeScaleType;
	private float radius;
	
	
	public float Radius
	{
		set {}
	}
	
	public Color MarkerColor
	{
		set {}
	}
	
	public SwapTarget()
	{
	}
	
	public override void Reset()
	{
	}

	/// <summary>
	/// Tweens start in Start, after the helper has been placed.
	/// </summary>
	private void Start()
	{
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.SwapTarget; }
	}
}
