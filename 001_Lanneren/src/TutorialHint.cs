/*
 * Tutorial hint laid out from a ShowHintAction. Init shows or hides the window, anchors, offsets
 * and sizes the window and its label, stores the text keys for UpdateText, and takes the action's
 * closeEvent. Unlike the dialog, it leaves the block screen alone.
 */
using UnityEngine;

public class TutorialHint : TutorialPanel
{
	#region FIELDS

	public UIAnchor windowAnchor;
	public Transform windowOffset;
	public Transform windowBackground;

	public UIAnchor labelAnchor;
	public UILabel label;

	private string labelTextGroupName;
	private string labelTextKeyWord;

	#endregion FIELDS

	#region METHODS

	public override void UpdateText()
	{
		label.text = LocalizationController.Instance.GetString(labelTextGroupName, labelTextKeyWord);
	}

	protected override void Init(TutorialAction aTutorialAction)
	{
		base.Init(aTutorialAction);
		// Throws InvalidCastException if the action queued for this panel type is not a
		// ShowHintAction.
		ShowHintAction _action = (ShowHintAction)aTutorialAction;
		NGUITools.SetActive(windowAnchor.gameObject, _action.isWindowShown);
		windowAnchor.side = _action.windowLayout;
		windowAnchor.relativeOffset = _action.windowRelativeOffset;
		windowOffset.localPosition = _action.windowOffset;
		windowBackground.localScale = Size(_action.windowSize);
		labelAnchor.side = _action.labelLayout;
		labelAnchor.relativeOffset = _action.labelRelativeOffset;
		label.transform.localPosition = _action.labelOffset;
		label.transform.localScale = Size(_action.labelSize);
		label.lineWidth = _action.labelLineWidth;
		labelTextGroupName = _action.labelTextGroupName;
		labelTextKeyWord = _action.labelTextKeyWord;
		closeEvent = _action.closeEvent;
	}

	// The text shows once the window has scaled in
	protected override void OnTweenStart()
	{
		label.enabled = false;
	}

	protected override void OnTweenEnd()
	{
		label.enabled = true;
	}

	#endregion METHODS
}
