// Removes a mob and decrease LevelController.gold when the mob reaches resource
[System.Serializable]
public class MobReachedResourceTDEvent : TDEvent
{
	/// <summary>
	/// Runtime field, resolved from resourceFieldIndex after loading.
	/// </summary>
	[System.NonSerialized]
	public ResourceField resourceField;
	public short resourceFieldIndex;
	
	public MobReachedResourceTDEvent()
	{
		eventType = TDEventType.MobReachedResource;
	}
	
	public override void PerformAction(Mob aMob)
	{
		GlobalManager.currentLevelController.gold -= aMob.gold;
		GlobalManager.currentLevelController.RemoveMob(aMob, false);
	}
}
