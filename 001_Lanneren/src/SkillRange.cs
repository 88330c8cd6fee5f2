/*
 * Pooled helper showing a skill's reach: Radius scales its geometry on x and z, MarkerColor tints
 * its material, and Reset returns it to radius 1 and white.
 */
using UnityEngine;

public class SkillRange : GameHelper
{
	public Transform geometry;
	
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

	public SkillRange()
	{
	}
	
	public override void Reset()
	{
		Radius = 1f;
		MarkerColor = Color.white;
	}
	
	public override GameHelperTypes Type
	{
		get { return GameHelperTypes.SkillRange; }
	}
}
