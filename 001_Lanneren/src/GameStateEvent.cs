/// <summary>
/// Game event for the level state: begin, win or lose. It equals another GameState event only when
/// the state matches, and LevelController raises all three.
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
		stateType = aStateType;
	}
	
	public override GameEventTypes Type
	{
		get { return GameEventTypes.GameState; }
	}
	
	protected override bool EqualsTo(GameEvent aGameEvent)
	{
		GameStateEvent _event = (GameStateEvent)aGameEvent;
		return stateType == _event.stateType;
	}
		
	public enum StateTypes
	{
		Begin,
		Win,
		Lose
	}
}
