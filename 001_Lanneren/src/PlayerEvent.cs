/// <summary>
/// Game event for the player being hurt, dying or winning. It equals another Player event only when
/// the action type matches, and LevelController raises all three.
/// </summary>
[System.Serializable]
public class PlayerEvent : GameEvent
{
	public ActionTypes actionType;
	
	public PlayerEvent()
	{
	}
		
	public PlayerEvent(ActionTypes anActionType)
	{
		actionType = anActionType;
	}
	
	public override GameEventTypes Type
	{
		get { return GameEventTypes.Player; }
	}
	
	protected override bool EqualsTo(GameEvent aGameEvent)
	{
		PlayerEvent _event = (PlayerEvent)aGameEvent;
		return actionType == _event.actionType;
	}
		
	public enum ActionTypes
	{
		Hurt,
		Death,
		Win
	}
}
