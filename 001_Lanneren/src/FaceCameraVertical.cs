/*
 * Each frame turns the object about its vertical axis only, to the main camera's yaw, with pitch
 * and roll held at zero.
 */
using UnityEngine;

public class FaceCameraVertical : MonoBehaviour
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
		cachedTransform.eulerAngles = new Vector3(0f, cachedCamTransform.eulerAngles.y, 0f);
	}
}
