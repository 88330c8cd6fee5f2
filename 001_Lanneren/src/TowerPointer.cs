/*
 * Pooled helper like TowerMarker, but its geometry rises one unit and comes back down endlessly.
 * Its Init adds nothing to GameHelper.Init.
 */
using UnityEngine;
using Holoville.HOTween;

public class TowerPointer : GameHelper
{
	public Transform geometry;
	public float tweenDuration;
	public EaseType easeType;
	
	public TowerPointer()
	{
	}
	
	public override void Init(ShowGameHelperAction aShowGameHelperAction)
	{
		base.Init(aShowGameHelperAction);
	}
	
	private void Start()
	{
		HOTween.To(geometry, tweenDuration, new TweenParms().Prop("localPosition", new Vector3(0f, 1f, 0f), true).Ease(easeType).Loops(-1, LoopType.Yoyo));
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.TowerPointer; }
	}
}
