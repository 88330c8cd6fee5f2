/// <summary>
/// Game event raised by a GUI element, named by its EventListener object type and event kind; it
/// equals another GUIElement event only when both fields match, which is what
/// GameEventManager.Notify tests against each action's event.
/// </summary>
[System.Serializable]
public class GUIElementEvent : GameEvent
{
	public EventListener.Types objectType;
	public EventListener.Events eventType;
	
	public GUIElementEvent()
	{
	}	
	
	public GUIElementEvent(EventListener.Types anObjectType, EventListener.Events anEventType)
	{
		objectType = anObjectType;
		eventType = anEventType;
	}
	
	public override GameEventTypes Type
	{
		get { return GameEventTypes.GUIElement; }
	}
	
	protected override bool EqualsTo(GameEvent aGameEvent)
	{
		GUIElementEvent _event = (GUIElementEvent)aGameEvent;
		return objectType == _event.objectType && eventType == _event.eventType;
	}
}
