// Removes a mob and brings damage to a player when the mob reaches goal
[System.Serializable]
public class MobReachedGoalTDEvent : TDEvent
{
	/// <summary>
	/// TD event run when a mob reaches a goal.
	/// </summary>
	public MobReachedGoalTDEvent()
	{
	}
	
	public override void PerformAction(Mob aMob)
	{
	}
}
