/// <summary>
/// Game event for a wave, numbered from 1, that starts spawning, is defeated or finishes spawning.
/// It equals another Wave event only when both the state and the number match.
/// </summary>
[System.Serializable]
public class WaveEvent : GameEvent
{
	public StateTypes stateType;
	public int number;
	
	public WaveEvent()
	{
	}
		
	public WaveEvent(StateTypes aStateType, int aNumber)
	{
		stateType = aStateType;
		number = aNumber;
	}
	
	public override GameEventTypes Type
	{
		get { return GameEventTypes.Wave; }
	}
	
	protected override bool EqualsTo(GameEvent aGameEvent)
	{
		WaveEvent _event = (WaveEvent)aGameEvent;
		return stateType == _event.stateType && number == _event.number;
	}
		
	public enum StateTypes
	{
		BeginSpawning,
		Defeated,
		WaveFinishedSpawning
	}
}
