/*
 * Pooled helper that draws a tower's range as a circle growing from zero to the radius with
 * HOTween, using a solid or a dashed material. Callers can use the two-argument Init directly, or
 * a ShowGameHelperAction can show the helper.
 */
using UnityEngine;
using Holoville.HOTween;

public class TowerRange : GameHelper
{
	public Transform geometry;
	public Material solidMaterial;
	public Material dashedMaterial;
	public float tweenDuration;
	public EaseType easeType;
	private float radius;
	
	public Color MarkerColor
	{
		set { geometry.renderer.material.color = value; }
	}
	
	public TowerRange()
	{
	}
	
	public override void Reset()
	{
		base.Reset();
		// Zero scale hides the circle until the grow tween runs.
		geometry.localScale = Vector3.zero;
	}
	
	// A range shown by the tutorial is dashed, at the last radius.
	public override void Init(ShowGameHelperAction aShowGameHelperAction)
	{
		base.Init(aShowGameHelperAction);
		// On a fresh object the radius is 0, so the circle stays at zero scale.
		Init(transform.position, radius, true);
	}
	
	public void Init(Vector3 aPosition, float aRadius, bool isDashed)
	{
		Reset();
		transform.position = aPosition;
		radius = aRadius;
		geometry.renderer.material = isDashed ? dashedMaterial : solidMaterial;
		// The circle grows from nothing to the radius.
		HOTween.To(geometry, tweenDuration, new TweenParms().Prop("localScale", new Vector3(radius, 1f, radius)).Ease(easeType));
	}
	
	public override void Hide()
	{
		// The grow tween is stopped before the helper goes back to the pool.
		HOTween.Kill(geometry);
		base.Hide();
	}
	
	private void Start()
	{
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.TowerRange; }
	}
}
