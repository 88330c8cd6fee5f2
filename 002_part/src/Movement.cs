using System;
using UnityEngine;

[Serializable]
public class Movement : MonoBehaviour
{
	private CharacterController controller;

	public Texture2D texture;

	// Pitch turned so far, in degrees
	private float pitch;

	public void Start()
	{
		controller = GetComponent<CharacterController>();
		Screen.lockCursor = true;
	}

	public void Update()
	{
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		float yawStep = -Input.GetAxis("Mouse X") * 10f;
		float pitchStep = Input.GetAxis("Mouse Y") * 10f;
		if (horizontal == 0f)
		{
			Terrain activeTerrain = Terrain.activeTerrain;
			TerrainData terrainData = activeTerrain.terrainData;
			int alphamapWidth = terrainData.alphamapWidth;
			int alphamapHeight = terrainData.alphamapHeight;
			// Normalized position of the character on the terrain, 0 to 1 inside it; halfway
			// across a 500-unit terrain gives 0.5.
			float relativeX = (transform.position.x - activeTerrain.transform.position.x) / terrainData.size.x;
			float relativeZ = (transform.position.z - activeTerrain.transform.position.z) / terrainData.size.z;
			// Scales the normalized position to an alphamap cell, kept inside the map, and reads one
			// 1x1 sample; the index order is [y, x, layer], so layer 2 needs at least three terrain layers.
			float[,,] alphamaps = terrainData.GetAlphamaps(Mathf.Clamp((int)(relativeX * alphamapWidth), 0, alphamapWidth - 1), Mathf.Clamp((int)(relativeZ * alphamapHeight), 0, alphamapHeight - 1), 1, 1);
			Debug.Log("A = " + alphamaps[0, 0, 0]);
			Debug.Log("B = " + alphamaps[0, 0, 1]);
			Debug.Log("C = " + alphamaps[0, 0, 2]);
			transform.position = new Vector3(1f + Mathf.Round(transform.position.x), transform.position.y, transform.position.z);
		}
		// The fixed -10 on y pulls the controller down every frame so isGrounded stays meaningful.
		Vector3 movement = new Vector3(horizontal, -10f, vertical);
		movement = transform.TransformDirection(movement);
		if (controller.isGrounded)
		{
			// Only grounded movement gets the full speed factor; airborne input is damped by the
			// current velocity instead.
			movement *= 10f;
		}
		else if (movement.x < 0f)
		{
			movement.x += Mathf.Abs(controller.velocity.x);
		}
		else if (movement.x > 0f)
		{
			movement.x -= Mathf.Abs(controller.velocity.x);
		}
		if (movement.z < 0f && vertical < 0f)
		{
			movement.z += Mathf.Abs(controller.velocity.z);
		}
		else if (movement.z > 0f && vertical > 0f)
		{
			movement.z -= Mathf.Abs(controller.velocity.z);
		}
		controller.Move(movement * Time.deltaTime);
		transform.Rotate(0f, yawStep, 0f, Space.World);
		// The total pitch is clamped to -10..90, so the view tilts at most 90 degrees up.
		pitchStep = Mathf.Clamp(pitch + pitchStep, -10f, 90f) - pitch;
		pitch += pitchStep;
		transform.Rotate(-pitchStep, 0f, 0f);
	}

	public void Main()
	{
	}
}
