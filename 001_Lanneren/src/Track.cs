using UnityEngine;

/// <summary>
/// One direction of travel between two waypoints.
/// </summary>
public class Track
{
	/// <summary>
	/// Width of a track in world units.
	/// </summary>
	public static readonly float TRACK_WIDTH = 3.0f;
	
    /// <summary>
    /// Lateral offsets of the subtracks; one entry at zero gives a single centred lane.
    /// </summary>
    public static readonly float[] SUBTRACK_OFFSET_ARRAY = new float[] 
	{
		0f,
	};
	
	/// <summary>
	/// The pair that owns this track and its reverse.
	/// </summary>
	public TrackPair containerTrackPair;
	public Waypoint startWaypoint;
	public Waypoint endWaypoint;
	public TrackType trackType;
	
	public Track(Waypoint aStartWaypoint, Waypoint anEndWaypoint, TrackPair aContainerTrackPair)
	{
	}

	public void BuildSubtracks()
	{
	}
}
