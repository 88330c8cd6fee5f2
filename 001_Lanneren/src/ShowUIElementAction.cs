using UnityEngine;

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
		NGUITools.SetActive(FindElement(elementType, skillType).gameObject, show);
	}
	
	/// <summary>
	/// The UI object whose EventListener type is named after the element (a skill button: after its skill).
	/// </summary>
	public static Transform FindElement(UIElementTypes anElementType, SkillTypes aSkillType)
	{
		string _name = anElementType == UIElementTypes.SkillButton ? aSkillType + "Button" : anElementType.ToString();
		foreach (EventListener _listener in Object.FindObjectOfType<UIRoot>().GetComponentsInChildren<EventListener>(true))
		{
			if (_listener.Type.ToString() == _name)
			{
				return _listener.transform;
			}
		}
		return null;
	}
}
