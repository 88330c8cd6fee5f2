/*
 * Level button on the world map. Each time it is enabled, it reads Profile.Current to lock or
 * unlock itself and colour its stars. A click on an unlocked button loads its level through
 * LoadingScreen, and a click on a locked one does nothing.
 */
using UnityEngine;

[RequireComponent(typeof(UIImageButton))]
public class MapOverlayButton : Internationalized
{
	#region FIELDS

	public UILabel label;

	public UISprite lockIcon;

	public string goldStarSpriteName;
	public string grayStarSpriteName;
	public UISprite[] starSprites;

	public int levelNumber;

	private UIImageButton button;

	private bool isLocked;

	private UIDragPanelContents dragPanelContents;

	#endregion FIELDS

	#region METHODS

	private void OnClick()
	{
		if (!isLocked)
		{
			LoadingScreen.LoadLevel(levelNumber);
		}
	}

	/// <summary>
	/// Номер, замок и звёзды уровня по текущему профилю
	/// </summary>
	private void Init()
	{
		Profile _profile = Profile.Current;
		// For example, profile level 5 unlocks levels 1 to 5, and level 6 stays locked.
		isLocked = levelNumber > _profile.level;
		button.isEnabled = !isLocked;
		lockIcon.enabled = isLocked;
		label.text = levelNumber.ToString();
		for (int i = 0; i < starSprites.Length; i++)
		{
			// With 3 sprites and 2 stars earned, sprites 0 and 1 are gold and sprite 2 is gray.
			starSprites[i].spriteName = i < _profile.GetStars(levelNumber) ? goldStarSpriteName : grayStarSpriteName;
		}
	}

	private void OnEnable()
	{
		Init();
	}

	protected override void Awake()
	{
		base.Awake();

		button = GetComponent<UIImageButton>();
	}

	#endregion METHODS
}
