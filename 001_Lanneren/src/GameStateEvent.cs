/// <summary>
/// Event marking the start, win or loss of a level.
/// </summary>
[System.Serializable]
public class GameStateEvent : GameEvent
{
	public StateTypes stateType;
	
	public GameStateEvent()
	{
	}
		
	public GameStateEvent(StateTypes aStateType)
	{
	}
		
	public enum StateTypes
	{
		Begin,
		Win,
		Lose
	}
}
