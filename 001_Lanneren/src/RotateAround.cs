using UnityEngine;

/// <summary>
/// Orbits the object around a pivot at the given speed.
/// </summary>
public class RotateAround : MonoBehaviour
{
	public Transform pivot;
	public float speed;
	
	private Transform cachedTransform;
	
	private void Update()
	{
	}
}
