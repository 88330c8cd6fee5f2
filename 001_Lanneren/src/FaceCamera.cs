using UnityEngine;

/// <summary>
/// Turns the object to face the camera every frame.
/// </summary>
public class FaceCamera : MonoBehaviour
{
	private Transform cachedTransform;
	private Transform cachedCamTransform;
	
	private void Update()
	{
	}
}
