using UnityEngine;

/// <summary>
/// RequireComponent makes sure the image button used here exists.
/// </summary>
[RequireComponent(typeof(UIImageButton))]
public class MapOverlayButton : Internationalized
{
	#region FIELDS

	public UILabel label;

	public UISprite lockIcon;

	public string goldStarSpriteName;
	public string grayStarSpriteName;
	public UISprite[] starSprites;

	/// <summary>
	/// Level this button opens; the star sprites show its result.
	/// </summary>
	public int levelNumber;

	private UIImageButton button;

	private bool isLocked;

	/// <summary>
	/// Lets the map be dragged from the button.
	/// </summary>
	private UIDragPanelContents dragPanelContents;

	#endregion FIELDS

	#region METHODS

	private void OnClick()
	{

	}

	private void Init()
	{
	}

	private void OnEnable()
	{
	}

	protected override void Awake()
	{
	}

	#endregion METHODS
}
