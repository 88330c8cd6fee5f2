using UnityEngine;

public class TutorialHint : TutorialPanel
{
	#region FIELDS

	/// <summary>
	/// Smaller tutorial panel: one anchored window and one label.
	/// </summary>
	public UIAnchor windowAnchor;
	public Transform windowOffset;
	public Transform windowBackground;

	public UIAnchor labelAnchor;
	public UILabel label;

	/// <summary>
	/// The group and key are kept so that UpdateText can look up the text again when the language
	/// changes.
	/// </summary>
	private string labelTextGroupName;
	private string labelTextKeyWord;

	#endregion FIELDS

	#region METHODS

	public override void UpdateText()
	{
	}

	protected override void Init(TutorialAction aTutorialAction)
	{
	}

	protected override void OnTweenStart()
	{
	}

	protected override void OnTweenEnd()
	{
	}

	#endregion METHODS
}
