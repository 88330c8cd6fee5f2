/*
 * Pooled helper that marks a target with geometry that HOTween turns endlessly and pulses in
 * scale, both tweens started once in Start. Radius and MarkerColor set its size and tint, and
 * Reset also straightens its rotation.
 */
using UnityEngine;
using Holoville.HOTween;

public class SwapTarget : GameHelper
{
	public Transform geometry;
	
	public float tweenRotateDuration;
	public float tweenScaleDuration;
	public EaseType easeRotateType;
	public EaseType easeScaleType;
	private float radius;
	
	
	public float Radius
	{
		set
		{
			radius = value;
			geometry.localScale = new Vector3(radius, 1f, radius);
		}
	}
	
	public Color MarkerColor
	{
		set { geometry.renderer.material.color = value; }
	}
	
	public SwapTarget()
	{
	}
	
	public override void Reset()
	{
		base.Reset();
		geometry.localRotation = Quaternion.identity;
	}

	private void Start()
	{
		// Incremental loops add another half turn each time, so the rotation keeps going instead
		// of jumping back.
		HOTween.To(geometry, tweenRotateDuration, new TweenParms().Prop("localRotation", Quaternion.Euler(0f, 180f, 0f), true).Ease(easeRotateType).Loops(-1, LoopType.Incremental));
		// Relative yoyo: the scale grows by 0.1 on x and z, with y unchanged, and then returns.
		HOTween.To(geometry, tweenScaleDuration, new TweenParms().Prop("localScale", new Vector3(0.1f, 0f, 0.1f), true).Ease(easeScaleType).Loops(-1, LoopType.Yoyo));
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.SwapTarget; }
	}
}
