/// <summary>
/// Game event for a tower of some type being built, sold or upgraded. It equals another Tower event
/// only when both the action and the tower type match.
/// </summary>
[System.Serializable]
public class TowerEvent : GameEvent
{
	public ActionTypes actionType;
	public TowerTypes towerType;
	
	public TowerEvent()
	{
	}
		
	public TowerEvent(ActionTypes anActionType, TowerTypes aTowerType)
	{
		actionType = anActionType;
		towerType = aTowerType;
	}
	
	public override GameEventTypes Type
	{
		get { return GameEventTypes.Tower; }
	}
	
	protected override bool EqualsTo(GameEvent aGameEvent)
	{
		TowerEvent _event = (TowerEvent)aGameEvent;
		return actionType == _event.actionType && towerType == _event.towerType;
	}
	
	public enum ActionTypes
	{
		Build,
		Sell,
		Upgrade
	}
}
