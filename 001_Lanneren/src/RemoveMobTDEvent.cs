using UnityEngine;

/// <summary>
/// TD event that only removes the mob.
/// </summary>
[System.Serializable]
public class RemoveMobTDEvent : TDEvent
{
	public RemoveMobTDEvent()
	{
	}
	
	public override void PerformAction(Mob aMob)
	{
	}
}
