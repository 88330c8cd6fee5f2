using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Path node; tracks and selectors decide where a mob goes next.
/// </summary>
public class Waypoint
{	
	/// <summary>
	/// Sealed waypoints can be the target of a sealing win rule.
	/// </summary>
	public bool isSealed;
	public Vector3 position;
	/// <summary>
	/// Tracks leaving this waypoint; rebuilt from the track pairs when a level loads.
	/// </summary>
	[System.NonSerialized] public List<Track> trackList = new List<Track>();
	public List<TrackSelector> trackSelectorList;
	public List<EventSelector> eventSelectorList;
	
	// Imitation of railway points
	public Tumbler tumbler;
	
	// Default track when tumbler is turnd off
	[System.NonSerialized] public Track defaultTrack;
	
	public string Name;
	
	/// <summary>
	/// Length of the shortest way to a goal, worked out by Location.RebuildPaths.
	/// </summary>
	[System.NonSerialized] public float distanceToEnd;
	
	public Waypoint(Vector3 aPosition) : this()
	{
		position = aPosition;
	}
	
	public Waypoint()
	{
		trackSelectorList = new List<TrackSelector>();
		eventSelectorList = new List<EventSelector>();
	}

	public void RemoveTrack(Track aTrack)
	{
		trackList.Remove(aTrack);
		if (defaultTrack == aTrack)
		{
			defaultTrack = trackList.Count > 0 ? trackList[0] : null;
		}
	}

	public void AddTrack(Track aTrack)
	{
		trackList.Add(aTrack);
		if (defaultTrack == null)
		{
			defaultTrack = aTrack;
		}
	}
	
	/// <summary>
	/// Runs the waypoint's event selectors for a mob that reaches it.
	/// </summary>
	public void PerformActions(Mob aMob)
	{
		foreach (EventSelector _selector in eventSelectorList)
		{
			if (Condition.CheckAll(_selector.conditionList, aMob))
			{
				_selector.tdEvent.PerformAction(aMob);
			}
		}
	}
	
	/// <summary>
	/// Next track for a mob that came along aFromTrack: the first selector whose conditions hold,
	/// else the default track, else any track; never straight back, never one the mob cannot take.
	/// </summary>
	public Track NextTrack(Mob aMob, Track aFromTrack)
	{
		foreach (TrackSelector _selector in trackSelectorList)
		{
			if (CanTake(_selector.track, aMob, aFromTrack) && Condition.CheckAll(_selector.conditionList, aMob))
			{
				return _selector.track;
			}
		}
		if (CanTake(defaultTrack, aMob, aFromTrack))
		{
			return defaultTrack;
		}
		return trackList.Find(_track => CanTake(_track, aMob, aFromTrack));
	}
	
	private bool CanTake(Track aTrack, Mob aMob, Track aFromTrack)
	{
		return aTrack != null && (aFromTrack == null || aTrack.endWaypoint != aFromTrack.startWaypoint)
			&& (aTrack.trackType == TrackType.Ground || aMob.isAir || aMob.CanSwim);
	}
	
	/// <summary>
	/// Selectors are checked in the order they are added.
	/// </summary>
	public void AddTrackSelector(TrackSelector aTrackSelector)
	{
		trackSelectorList.Add(aTrackSelector);
	}
	
	public void AddEventSelector(EventSelector anEventSelector)
	{
		eventSelectorList.Add(anEventSelector);
	}
}
