/*
 * Tutorial action that describes a hint window and its label, with layout sides, relative and
 * absolute offsets, sizes, line width and text named by group and key word. The constructor sets
 * the panel type to TutorialHint.
 */
using UnityEngine;

[System.Serializable]
public class ShowHintAction : TutorialAction
{
	public ShowHintAction()
	{
		panelType = TutorialPanelTypes.TutorialHint;
	}
	
	public bool isWindowShown;
	public UIAnchor.Side windowLayout;
	public SerializableVector2 windowRelativeOffset;
	public SerializableVector3 windowOffset;
	public SerializableVector2 windowSize;
	
	public UIAnchor.Side labelLayout;
	public SerializableVector2 labelRelativeOffset;
	public SerializableVector3 labelOffset;
	public SerializableVector2 labelSize;
	public int labelLineWidth; 
	
	public string labelTextGroupName;
	public string labelTextKeyWord;
	
	public GameEvent closeEvent;
}
