/*
 * Spawns copies of a prefab at this object's position and rotation when Space is pressed, up to
 * ten; once the count reaches ten, Backspace resets it and destroys every object tagged NewObject.
 */
using System;
using UnityEngine;

[Serializable]
public class Spawner : MonoBehaviour
{
	public GameObject prefab;

	public Transform target;

	public GameObject other;

	/// <summary>
	/// Static, so all Spawner instances share one count and one cap of ten.
	/// </summary>
	[NonSerialized]
	public static int numberSpawned;

	public Mesh createMesh;

	public string[] testArrayItems;

	public void Start()
	{
	}

	public void Update()
	{
		if (Input.GetKeyDown("space") && numberSpawned < 10)
		{
			numberSpawned++;
			GameObject spawned = (GameObject)Instantiate(prefab, transform.position, transform.rotation);
			spawned.name = "Sphere" + numberSpawned;
		}
		if (numberSpawned >= 10 && Input.GetKeyDown("backspace"))
		{
			numberSpawned = 0;
			foreach (GameObject newObject in GameObject.FindGameObjectsWithTag("NewObject"))
			{
				Destroy(newObject);
			}
		}
		for (int j = 0; j < testArrayItems.Length; j++)
		{
			Debug.Log(j + ": " + testArrayItems[j]);
		}
	}

	public void OnGUI()
	{
	}

	public void Main()
	{
	}
}
