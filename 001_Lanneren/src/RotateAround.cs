/*
 * Orbits the object about the world up axis through the pivot's position, at speed degrees per
 * second.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
{
	public Transform pivot;
	public float speed;
	
	private Transform cachedTransform;
	
	private void Awake()
	{
		cachedTransform = transform;
	}
	
	private void Update()
	{
		cachedTransform.RotateAround(pivot.position, Vector3.up, speed * Time.deltaTime);
	}
}
