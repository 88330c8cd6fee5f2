/*
 * Keeps the object this component sits on alive across scene loads.
 */
using UnityEngine;
public class DoNotDestroy : MonoBehaviour
{
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
