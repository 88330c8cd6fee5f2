using UnityEngine;

/// <summary>
/// Helper that draws the range of a skill.
/// </summary>
public class SkillRange : GameHelper
{
	public Transform geometry;
	
	/// <summary>
	/// Range radius of the marker geometry.
	/// </summary>
	private float radius;
	
	public float Radius
	{
		set {}
	}
	
	public Color MarkerColor
	{
		set {}
	}

	public SkillRange()
	{
	}
	
	public override void Reset()
	{
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.SkillRange; }
	}
}
