using System;
using UnityEngine;

[Serializable]
public class Spawner : MonoBehaviour
{
	public GameObject prefab;

	public Transform target;

	public GameObject other;

	[NonSerialized]
	public static int numberSpawned;

	public Mesh createMesh;

	public string[] testArrayItems;

	public void Start()
	{
	}

	public void Update()
	{
		// The count is static, so all spawners share the limit of ten.
		if (Input.GetKeyDown("space") && numberSpawned < 10)
		{
			numberSpawned++;
			GameObject gameObject = (GameObject)Instantiate(prefab, transform.position, transform.rotation);
			// Names run Sphere1 to Sphere10 from the shared counter.
			gameObject.name = "Sphere" + numberSpawned;
		}
		// Clearing is accepted only once ten are spawned; it removes objects tagged NewObject, not
		// only this spawner's.
		if (numberSpawned >= 10 && Input.GetKeyDown("backspace"))
		{
			numberSpawned = 0;
			GameObject[] array = GameObject.FindGameObjectsWithTag("NewObject");
			foreach (GameObject gameObject2 in array)
			{
				Destroy(gameObject2);
			}
		}
		int num = testArrayItems.Length;
		for (int j = 0; j < num; j++)
		{
			string text = testArrayItems[j];
			Debug.Log(j + ": " + text);
		}
	}

	public void OnGUI()
	{
	}

	public void Main()
	{
	}
}
