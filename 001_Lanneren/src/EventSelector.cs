/*
 * Pairs a TDEvent with the conditions under which a waypoint runs it on a mob.
 */
using System.Collections.Generic;

[System.Serializable]
public class EventSelector
{
	public TDEvent tdEvent;
	public List<Condition> conditionList;
}
