/*
 * Turns by its Angle about y and, from Start, uses HOTween to move the pointer forward by distance
 * relative to where it starts and back again, endlessly, with the set easing.
 */
using UnityEngine;
using Holoville.HOTween;

public class SpawnPointer : CachedMonoBehaviour
{
	public Transform pointer;
	public Transform marker;
	public EaseType easeType;
	public float tweenDuration;
	public float distance;
	
	public float Angle
	{
		set { transform.localEulerAngles = new Vector3(0f, value, 0f); }
	}
	
	private void Start()
	{
		HOTween.To(pointer, tweenDuration, new TweenParms().Prop("localPosition", Vector3.forward * distance, true).Ease(easeType).Loops(-1, LoopType.Yoyo));
	}
}
