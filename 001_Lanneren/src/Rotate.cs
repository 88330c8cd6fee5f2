/*
 * Spins the object each frame by set degrees per second about x, y and z in the chosen space; with
 * dontRotateOffscreen it pauses while no camera sees it.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
	public Space space;
	public float xSpeed;
	public float ySpeed;
	public float zSpeed;
	public bool dontRotateOffscreen;
	
	private Transform cachedTransform;
	
	private void Awake()
	{
		cachedTransform = transform;
	}
	
	private void Update()
	{
		cachedTransform.Rotate(xSpeed * Time.deltaTime, ySpeed * Time.deltaTime, zSpeed * Time.deltaTime, space);
	}
	
	private void OnBecameVisible()
	{
		enabled = true;
	}
	
	private void OnBecameInvisible()
	{
		enabled = !dontRotateOffscreen;
	}
}
