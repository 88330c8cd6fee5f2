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
		NGUITools.SetActive(FindElement(elementType, skillType, towerType).gameObject, show);
	}
	
	/// <summary>
	/// The UI object whose EventListener type is named after the element (a skill button: after its skill),
	/// under any loaded UI root; a build button is named after its tower type.
	/// </summary>
	public static Transform FindElement(UIElementTypes anElementType, SkillTypes aSkillType, TowerTypes aTowerType)
	{
		string _name = anElementType == UIElementTypes.SkillButton ? aSkillType + "Button" : anElementType.ToString();
		foreach (UIRoot _root in Object.FindObjectsOfType<UIRoot>())
		{
			foreach (EventListener _listener in _root.GetComponentsInChildren<EventListener>(true))
			{
				if (_listener.Type.ToString() == _name && (anElementType != UIElementTypes.BuildButton || _listener.name == aTowerType.ToString()))
				{
					return _listener.transform;
				}
			}
		}
		return null;
	}
}
