using UnityEngine;

/// <summary>
/// Faces the camera while turning only about the vertical axis.
/// </summary>
public class FaceCameraVertical : MonoBehaviour
{
	private Transform cachedTransform;
	private Transform cachedCamTransform;
	
	private void Update()
	{
	}
}
