using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Helper that draws a tower range circle, solid or dashed.
/// </summary>
public class TowerRange : GameHelper
{
	public Transform geometry;
	/// <summary>
	/// Material swapped in depending on the dashed flag.
	/// </summary>
	public Material solidMaterial;
	public Material dashedMaterial;
	public float tweenDuration;
	public EaseType easeType;
	private float radius;
	
	public Color MarkerColor
	{
		set {}
	}
	
	public TowerRange()
	{
	}
	
	public override void Reset()
	{
	}
	
	public override void Init(ShowGameHelperAction aShowGameHelperAction)
	{
	}
	
	/// <summary>
	/// Overload used directly by code, without a tutorial action.
	/// </summary>
	public void Init(Vector3 aPosition, float aRadius, bool isDashed)
	{
	}
	
	/// <summary>
	/// Overridden so the range can be hidden in its own way.
	/// </summary>
	public override void Hide()
	{
	}
	
	private void Start()
	{
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.TowerRange; }
	}
}
