/// <summary>
/// Event about the player getting hurt, dying or winning.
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
	}
		
	public enum ActionTypes
	{
		Hurt,
		Death,
		Win
	}
}
