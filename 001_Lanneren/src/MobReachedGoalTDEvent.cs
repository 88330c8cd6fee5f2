// Removes a mob and brings damage to a player when the mob reaches goal
[System.Serializable]
public class MobReachedGoalTDEvent : TDEvent
{
	/// <summary>
	/// TD event run when a mob reaches a goal.
	/// </summary>
	public MobReachedGoalTDEvent()
	{
		eventType = TDEventType.MobReachedGoal;
	}
	
	public override void PerformAction(Mob aMob)
	{
		GlobalManager.currentLevelController.Health -= aMob.damage;
		GlobalManager.currentLevelController.RemoveMob(aMob, false);
	}
}
