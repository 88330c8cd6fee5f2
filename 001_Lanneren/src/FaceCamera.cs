/*
 * Each frame the object takes the full rotation of the main camera, which is looked up once in
 * Start.
 */
using UnityEngine;

public class FaceCamera : MonoBehaviour
{
	private Transform cachedTransform;
	private Transform cachedCamTransform;
	
	private void Start()
	{
		cachedTransform = transform;
		cachedCamTransform = Camera.main.transform;
	}
	
	private void Update()
	{
		cachedTransform.rotation = cachedCamTransform.rotation;
	}
}
