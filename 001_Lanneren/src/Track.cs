/*
 * One direction of travel between two waypoints, kept with its reverse in a TrackPair.
 * BuildSubtracks computes the lanes: a two-point line for each entry of SUBTRACK_OFFSET_ARRAY,
 * shifted sideways by that offset times TRACK_WIDTH.
 */
using UnityEngine;

public class Track
{
	public static readonly float TRACK_WIDTH = 3.0f;
	
    public static readonly float[] SUBTRACK_OFFSET_ARRAY = new float[] 
	{
		0f,
	};
	
	public TrackPair containerTrackPair;
	public Waypoint startWaypoint;
	public Waypoint endWaypoint;
	public TrackType trackType;
	
	/// <summary>
	/// One lane per subtrack offset, from start to end, shifted sideways by the offset.
	/// </summary>
	[System.NonSerialized] public Vector3[][] subtracks;
	
	public Track(Waypoint aStartWaypoint, Waypoint anEndWaypoint, TrackPair aContainerTrackPair)
	{
		startWaypoint = aStartWaypoint;
		endWaypoint = anEndWaypoint;
		containerTrackPair = aContainerTrackPair;
		BuildSubtracks();
	}

	public void BuildSubtracks()
	{
		Vector3 direction = endWaypoint.position - startWaypoint.position;
		// The direction turned a quarter turn in the ground plane: a track heading +z gives side
		// +x, so an offset of 0.5 would shift a lane 1.5 units that way; with the single 0 offset
		// every lane lies on the centre line.
		Vector3 side = new Vector3(direction.z, 0f, -direction.x).normalized;
		subtracks = new Vector3[SUBTRACK_OFFSET_ARRAY.Length][];
		for (int i = 0; i < SUBTRACK_OFFSET_ARRAY.Length; ++i)
		{
			Vector3 offset = side * SUBTRACK_OFFSET_ARRAY[i] * TRACK_WIDTH;
			subtracks[i] = new Vector3[] { startWaypoint.position + offset, endWaypoint.position + offset };
		}
	}
}
