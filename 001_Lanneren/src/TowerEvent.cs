/// <summary>
/// Event sent when a tower is built, sold or upgraded.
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
	}
	
	public enum ActionTypes
	{
		Build,
		Sell,
		Upgrade
	}
}
