/*
 * Spins the object like Rotate, but only in frames where the given renderer is seen by some
 * camera.
 */
using UnityEngine;

public class RotatePSVisible : MonoBehaviour
{
	public Space space;
	public float xSpeed;
	public float ySpeed;
	public float zSpeed;
	public Renderer pSRenderer;
	
	private Transform cachedTransform;
	
	private void Awake()
	{
		cachedTransform = transform;
	}
	
	private void Update()
	{
		if (pSRenderer.isVisible)
		{
			cachedTransform.Rotate(xSpeed * Time.deltaTime, ySpeed * Time.deltaTime, zSpeed * Time.deltaTime, space);
		}
	}
}
