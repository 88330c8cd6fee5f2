/// <summary>
/// Wave event carrying the wave number.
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
	}
		
	public enum StateTypes
	{
		BeginSpawning,
		Defeated,
		WaveFinishedSpawning
	}
}
