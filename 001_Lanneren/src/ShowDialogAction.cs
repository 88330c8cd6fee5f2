/*
 * Tutorial action that describes a dialog window: layout side, offsets and sizes for the window,
 * header, description, image and buttons. Text is named by a group and a key word, and each button
 * has a flag and an offset. The constructor sets the panel type to TutorialDialog, which is where
 * TutorialAction.Action queues or shows it.
 */
using UnityEngine;

[System.Serializable]
public class ShowDialogAction : TutorialAction
{
	public ShowDialogAction()
	{
		panelType = TutorialPanelTypes.TutorialDialog;
	}
	
	// Window
	public UIAnchor.Side windowLayout;
	public SerializableVector2 windowOffset;
	public SerializableVector2 sheetWindowOffset;
	public SerializableVector2 sheetWindowSize;
	public SerializableVector2 rollWindowOffset;
	public SerializableVector2 rollWindowSize;
	
	// Header
	public UIAnchor.Side headerLayout;
	public SerializableVector2 headerOffset;
	public SerializableVector2 headerBackgroundSize;
	public SerializableVector2 headerLabelSize;
	public int headerLabelLineWidth;
	/// <summary>
	/// Like every field here, this is filled by GameEventManager.Read from an attribute or child
	/// element of the action's XML element.
	/// </summary>
	public string headerTextGroupName;
	public string headerTextKeyWord;
	
	// Description
	public UIAnchor.Side descriptionLayout;
	public SerializableVector2 descriptionOffset;
	public SerializableVector2 descriptionLabelSize;
	public int descriptionLabelLineWidth; 
	public string descriptionTextGroupName;
	public string descriptionTextKeyWord;
	
	// Image
	public UIAnchor.Side imageLayout;
	public SerializableVector2 imageOffset;
	public SerializableVector2 imageSize;
	public string imageSpriteName;
	
	// Buttons
	public UIAnchor.Side buttonsLayout;
	public bool hasContinueButton;
	/// <summary>
	/// Button offsets are 3D vectors, unlike the 2D offsets above.
	/// </summary>
	public SerializableVector3 buttonContinueOffset;
	public bool hasRestartButton;
	public SerializableVector3 buttonRestartOffset;
	public bool hasQuitButton;
	public SerializableVector3 buttonQuitOffset;
}
