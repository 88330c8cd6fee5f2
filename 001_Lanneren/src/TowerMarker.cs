using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Animated marker over a tower.
/// </summary>
public class TowerMarker : GameHelper
{
	public Transform geometry;
	public float tweenDuration;
	public EaseType easeType;
	
	public TowerMarker()
	{
	}
	
	private void Start()
	{
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.TowerMarker; }
	}
}
