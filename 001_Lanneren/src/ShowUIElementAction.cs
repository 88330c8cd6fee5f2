/// <summary>
/// Action that shows or hides one UI element.
/// </summary>
[System.Serializable]
public class ShowUIElementAction : GameAction
{
	public UIElementTypes elementType;
	public bool show;
	
	/// <summary>
	/// Tower and skill types narrow down which element is meant.
	/// </summary>
	public TowerTypes towerType;
	public SkillTypes skillType;
	
	public ShowUIElementAction()
	{
	}
	
	protected override void Action()
	{
	}
}
