/*
 * Tutorial pointer helper. Init takes its close event, position and arrow angle from a
 * ShowUIHelperAction, and from Start the arrow keeps pulsing in scale.
 */
using UnityEngine;
using Holoville.HOTween;

public class TutorialPointer : UIHelper
{
	#region FIELDS

	public Transform arrow;
	public float tweenDuration;

	public override UIHelperTypes Type
	{
		get { return UIHelperTypes.TutorialPointer; }
	}

	#endregion FIELDS

	#region METHODS

	public override void Init(ShowUIHelperAction aShowUIHelperAction)
	{
		closeEvent = aShowUIHelperAction.closeEvent;
		transform.localPosition = (Vector2)aShowUIHelperAction.pointerOffset;
		arrow.localRotation = Quaternion.Euler(0f, 0f, aShowUIHelperAction.pointerAngle);
	}

	private void Start()
	{
		// Loops(-1) repeats forever in yoyo style: x and y go to 1.2 and back, while z stays 1.
		HOTween.To(arrow, tweenDuration, new TweenParms().Prop("localScale", new Vector3(1.2f, 1.2f, 1f)).Loops(-1, LoopType.Yoyo));
	}

	#endregion METHODS
}
