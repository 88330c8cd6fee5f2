/*
 * Base for waypoint events, each of which acts on a mob at a waypoint.
 */
using UnityEngine;

[System.Serializable]
public abstract class TDEvent
{
	public TDEventType eventType;
	
	public abstract void PerformAction(Mob aMob);
}
