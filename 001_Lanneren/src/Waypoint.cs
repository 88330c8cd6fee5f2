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
	public List<Track> trackList;
	public List<TrackSelector> trackSelectorList;
	public List<EventSelector> eventSelectorList;
	
	// Imitation of railway points
	public Tumbler tumbler;
	
	// Default track when tumbler is turnd off
	public Track defaultTrack;
	
	public string Name;
	
	public Waypoint(Vector3 aPosition)
	{
	}
	
	public Waypoint()
	{
	}

	public void RemoveTrack(Track aTrack)
	{
	}

	public void AddTrack(Track aTrack)
	{
	}
	
	/// <summary>
	/// Runs the waypoint's event selectors for a mob that reaches it.
	/// </summary>
	public void PerformActions(Mob aMob)
	{
	}
	
	/// <summary>
	/// Selectors are checked in the order they are added.
	/// </summary>
	public void AddTrackSelector(TrackSelector aTrackSelector)
	{
	}
	
	public void AddEventSelector(EventSelector anEventSelector)
	{
	}
}
