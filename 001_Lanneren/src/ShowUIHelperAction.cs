/*
 * Game action that points a tutorial helper at a UI element chosen by element type plus tower or
 * skill type, then hands itself to the helper's Init and shows it.
 */
using UnityEngine;

[System.Serializable]
public class ShowUIHelperAction : GameAction
{
	public UIHelperTypes helperType;
	public UIElementTypes elementType;
	public TowerTypes towerType;
	public SkillTypes skillType;
	
	public SerializableVector2 pointerOffset;
	public float pointerAngle;
	
	[System.NonSerialized] private Transform highlightParent;
	
	public GameEvent closeEvent;
	
	public ShowUIHelperAction()
	{
	}
	
	// The helper is put under the element it points at
	protected override void Action()
	{
		// FindElement returns null when nothing matches, which leaves the helper with no parent.
		highlightParent = ShowUIElementAction.FindElement(elementType, skillType, towerType);
		UIHelper _helper = TutorialScreen.GetHelper(helperType);
		_helper.transform.parent = highlightParent;
		_helper.Init(this);
		_helper.Show();
	}
}
