using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Animated pointer aimed at a tower.
/// </summary>
public class TowerPointer : GameHelper
{
	public Transform geometry;
	public float tweenDuration;
	public EaseType easeType;
	
	public TowerPointer()
	{
	}
	
	/// <summary>
	/// Places the pointer from the action data.
	/// </summary>
	public override void Init(ShowGameHelperAction aShowGameHelperAction)
	{
	}
	
	private void Start()
	{
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.TowerPointer; }
	}
}
