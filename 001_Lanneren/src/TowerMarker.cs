/*
 * Pooled helper shown through a ShowGameHelperAction; Start starts an endless yoyo tween that
 * lifts its geometry half a unit above where it starts and back down.
 */
using UnityEngine;
using Holoville.HOTween;

public class TowerMarker : GameHelper
{
	public Transform geometry;
	public float tweenDuration;
	public EaseType easeType;
	
	public TowerMarker()
	{
	}
	
	/// <summary>
	/// The marker bobs over the tower.
	/// </summary>
	private void Start()
	{
		HOTween.To(geometry, tweenDuration, new TweenParms().Prop("localPosition", new Vector3(0f, 0.5f, 0f), true).Ease(easeType).Loops(-1, LoopType.Yoyo));
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.TowerMarker; }
	}
}
