/// <summary>
/// Event sent when a popup window opens or closes.
/// </summary>
[System.Serializable]
public class PopupWindowEvent : GameEvent
{	
	public WindowTypes windowType;
	public bool isOpen;
	
	public PopupWindowEvent()
	{
	}
		
	public PopupWindowEvent(WindowTypes aWindowType, bool isOpen)
	{
	}
	
	public enum WindowTypes
	{
		BuildingMenu,
		TutorialDialog,
		TutorialHint
	}
}
