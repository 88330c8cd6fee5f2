using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Pointer that marks a spawn location and is tweened back and forth along its direction.
/// </summary>
public class SpawnPointer : CachedMonoBehaviour
{
	public Transform pointer;
	public Transform marker;
	public EaseType easeType;
	public float tweenDuration;
	public float distance;
	
	/// <summary>
	/// Direction the pointer faces.
	/// </summary>
	public float Angle
	{
		set {}
	}
	
	private void Start()
	{
	}
}
