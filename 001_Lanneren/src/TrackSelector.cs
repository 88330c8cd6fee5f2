/*
 * Names a track a waypoint may send mobs along when its conditions hold; trackCode keeps its index
 * for loading.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class TrackSelector
{
	[System.NonSerialized] public Track track;
	public List<Condition> conditionList;
	public short trackCode;
}
