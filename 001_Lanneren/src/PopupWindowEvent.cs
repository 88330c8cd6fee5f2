/// <summary>
/// Game event for a popup window of some kind opening or closing. It equals another PopupWindow
/// event only when both the window kind and the open flag match, so the opening and the closing of
/// one window are different events.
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
		windowType = aWindowType;
		this.isOpen = isOpen;
	}
	
	public override GameEventTypes Type
	{
		get { return GameEventTypes.PopupWindow; }
	}
	
	protected override bool EqualsTo(GameEvent aGameEvent)
	{
		PopupWindowEvent _event = (PopupWindowEvent)aGameEvent;
		return windowType == _event.windowType && isOpen == _event.isOpen;
	}
	
	public enum WindowTypes
	{
		BuildingMenu,
		TutorialDialog,
		TutorialHint
	}
}
