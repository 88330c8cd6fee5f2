/*
 * Waypoint event that takes the mob out of the level with no gold paid and no damage dealt.
 */
using UnityEngine;

[System.Serializable]
public class RemoveMobTDEvent : TDEvent
{
	public RemoveMobTDEvent()
	{
		eventType = TDEventType.RemoveMob;
	}
	
	public override void PerformAction(Mob aMob)
	{
		GlobalManager.currentLevelController.RemoveMob(aMob, false);
	}
}
