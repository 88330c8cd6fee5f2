using UnityEngine;

/// <summary>
/// Tutorial window built on TutorialPanel, with Continue, Restart and Quit buttons.
/// </summary>
public class TutorialDialog : TutorialPanel
{
	#region FIELDS

	/// <summary>
	/// Each block has an NGUI anchor that places it on screen.
	/// </summary>
	public UIAnchor windowAnchor;
	public Transform windowOffset;
	/// <summary>
	/// The "sheet" and "roll" parts each have their own offset and background for two window
	/// styles.
	/// </summary>
	public Transform sheetWindowOffset;
	public Transform sheetWindowBackground;
	public Transform rollWindowOffset;
	public Transform rollWindowBackground;

	public UIAnchor headerAnchor;
	public Transform headerOffset;
	public Transform headerBackground;
	public UILabel headerLabel;

	public UIAnchor descriptionAnchor;
	public UILabel descriptionLabel;

	public UIAnchor imageAnchor;
	public UITexture imageTexture;

	public UIAnchor buttonsAnchor;
	public UIImageButton buttonContinue;
	public UIImageButton buttonRestart;
	public UIImageButton buttonQuit;

	public UIPanel draggablePanel;

	/// <summary>
	/// The group and key are kept so that UpdateText can look up the text again when the language
	/// changes.
	/// </summary>
	private string headerTextGroupName;
	private string headerTextKeyWord;
	private string descriptionTextGroupName;
	private string descriptionTextKeyWord;

	/// <summary>
	/// Holds the texture that was shown before, so it can be swapped back.
	/// </summary>
	private Texture oldImageTexture;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Public override, so TutorialScreen can reset a pooled panel before reusing it.
	/// </summary>
	public override void Reset()
	{
	}

	public override void Hide()
	{
	}

	public override void UpdateText()
	{
	}

	protected override void Init(TutorialAction aTutorialAction)
	{
	}

	protected override void Disable()
	{
	}

	protected override void OnTweenStart()
	{
	}

	protected override void OnTweenEnd()
	{
	}

	private void OnContinue()
	{
	}

	private void OnRestart()
	{
	}

	private void OnQuit()
	{
	}
	
	#region UNITY

	protected override void Awake()
	{
	}

	private void Start()
	{
	}

	#endregion UNITY

	#endregion METHODS
}
