/*
 * Tutorial dialog laid out entirely from a ShowDialogAction. Init places the window, its sheet and
 * roll frames, the header, description and image, and up to three buttons. It also stores the text
 * keys that UpdateText localizes, and darkens and locks the screen behind the dialog. Continue
 * hides the dialog, Restart reloads the current level, and Quit loads the menu. Disable puts back
 * the prefab's image texture, so a pooled dialog reused without an image does not show the
 * previous one.
 */
using UnityEngine;

public class TutorialDialog : TutorialPanel
{
	#region FIELDS

	public UIAnchor windowAnchor;
	public Transform windowOffset;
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

	private string headerTextGroupName;
	private string headerTextKeyWord;
	private string descriptionTextGroupName;
	private string descriptionTextKeyWord;

	private Texture oldImageTexture;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Hides all three buttons, so a pooled dialog starts with none until Init turns on the ones
	/// the action asks for. TutorialScreen calls Reset before Show.
	/// </summary>
	public override void Reset()
	{
		base.Reset();
		NGUITools.SetActive(buttonContinue.gameObject, false);
		NGUITools.SetActive(buttonRestart.gameObject, false);
		NGUITools.SetActive(buttonQuit.gameObject, false);
	}

	public override void Hide()
	{
		// Lifts the darkened, input-locking screen that Init raised.
		TutorialScreen.HideBlockScreen();
		base.Hide();
	}

	public override void UpdateText()
	{
		headerLabel.text = LocalizationController.Instance.GetString(headerTextGroupName, headerTextKeyWord);
		descriptionLabel.text = LocalizationController.Instance.GetString(descriptionTextGroupName, descriptionTextKeyWord);
	}

	protected override void Init(TutorialAction aTutorialAction)
	{
		base.Init(aTutorialAction);
		// The cast requires this panel type to be queued with a ShowDialogAction; any other action
		// type throws InvalidCastException.
		ShowDialogAction _action = (ShowDialogAction)aTutorialAction;
		windowAnchor.side = _action.windowLayout;
		// The Vector2 cast zeroes z, so only the x and y of the action's offsets are applied.
		windowOffset.localPosition = (Vector2)_action.windowOffset;
		sheetWindowOffset.localPosition = (Vector2)_action.sheetWindowOffset;
		sheetWindowBackground.localScale = Size(_action.sheetWindowSize);
		rollWindowOffset.localPosition = (Vector2)_action.rollWindowOffset;
		rollWindowBackground.localScale = Size(_action.rollWindowSize);
		headerAnchor.side = _action.headerLayout;
		headerOffset.localPosition = (Vector2)_action.headerOffset;
		headerBackground.localScale = Size(_action.headerBackgroundSize);
		headerLabel.transform.localScale = Size(_action.headerLabelSize);
		headerLabel.lineWidth = _action.headerLabelLineWidth;
		headerTextGroupName = _action.headerTextGroupName;
		headerTextKeyWord = _action.headerTextKeyWord;
		descriptionAnchor.side = _action.descriptionLayout;
		descriptionAnchor.pixelOffset = _action.descriptionOffset;
		descriptionLabel.transform.localScale = Size(_action.descriptionLabelSize);
		descriptionLabel.lineWidth = _action.descriptionLabelLineWidth;
		descriptionTextGroupName = _action.descriptionTextGroupName;
		descriptionTextKeyWord = _action.descriptionTextKeyWord;
		imageAnchor.side = _action.imageLayout;
		imageAnchor.pixelOffset = _action.imageOffset;
		imageTexture.transform.localScale = Size(_action.imageSize);
		// Without an image name, the current texture is kept; Disable restores the original when
		// the dialog goes away.
		if (!string.IsNullOrEmpty(_action.imageSpriteName))
		{
			imageTexture.mainTexture = Resources.Load<Texture>(_action.imageSpriteName);
		}
		buttonsAnchor.side = _action.buttonsLayout;
		NGUITools.SetActive(buttonContinue.gameObject, _action.hasContinueButton);
		buttonContinue.transform.localPosition = _action.buttonContinueOffset;
		NGUITools.SetActive(buttonRestart.gameObject, _action.hasRestartButton);
		buttonRestart.transform.localPosition = _action.buttonRestartOffset;
		NGUITools.SetActive(buttonQuit.gameObject, _action.hasQuitButton);
		buttonQuit.transform.localPosition = _action.buttonQuitOffset;
		// Darkened and input-locked for as long as the dialog is up.
		TutorialScreen.ShowBlockScreen(true, true);
	}

	protected override void Disable()
	{
		imageTexture.mainTexture = oldImageTexture;
		base.Disable();
	}

	// No clicks while the window scales in or out
	protected override void OnTweenStart()
	{
		EnableButtons(false);
	}

	protected override void OnTweenEnd()
	{
		EnableButtons(true);
	}

	private void EnableButtons(bool isEnabled)
	{
		buttonContinue.collider.enabled = isEnabled;
		buttonRestart.collider.enabled = isEnabled;
		buttonQuit.collider.enabled = isEnabled;
	}

	private void OnContinue()
	{
		Hide();
	}

	private void OnRestart()
	{
		LoadingScreen.LoadLevel(Constants.levelIdx);
	}

	private void OnQuit()
	{
		LoadingScreen.LoadLevel(LoadingScreen.MENU_SCREEN);
	}
	
	#region UNITY

	protected override void Awake()
	{
		base.Awake();
		// Captured in Awake, before any Init can replace the texture.
		oldImageTexture = imageTexture.mainTexture;
	}

	private void Start()
	{
		UIEventListener.Get(buttonContinue.gameObject).onClick += aButton => OnContinue();
		UIEventListener.Get(buttonRestart.gameObject).onClick += aButton => OnRestart();
		UIEventListener.Get(buttonQuit.gameObject).onClick += aButton => OnQuit();
	}

	#endregion UNITY

	#endregion METHODS
}
