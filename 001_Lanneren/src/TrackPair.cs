/*
 * Scene object for a two-way link between waypoints. InitTrackPair builds a track each way,
 * registers each with its start waypoint, then applies the type, the interactivity and the
 * collider. The tag marks water pairs apart from ground ones, and Remove unlinks both tracks
 * before destroying the object.
 */
using UnityEngine;
public class TrackPair : MonoBehaviour
{
	public static readonly string TRACK_PAIR_TAG = "TrackPair";
	public static readonly string WATER_TRACK_PAIR_TAG = "WaterTrackPair";
	
	public Track track1;
	public Track track2;
	public Collider trackCollider;
	
	private TrackType trackType;
	private Transform cachedTransform;
	
	private bool nonInteractive;
	public static readonly string NON_INTERACTIVE_STRING = "_nonInteractive";
	
	public TrackType TrackType
	{
		set
		{
			// Both tracks share the pair's type, so they stay in step.
			trackType = track1.trackType = track2.trackType = value;
			gameObject.tag = value == TrackType.Water ? WATER_TRACK_PAIR_TAG : TRACK_PAIR_TAG;
		}
	}
	
	public bool NonInteractive
	{
		set
		{
			nonInteractive = value;
			// The suffix is stripped before being added back, so toggling never doubles it:
			// TrackPair3 becomes TrackPair3_nonInteractive and back again.
			gameObject.name = gameObject.name.Replace(NON_INTERACTIVE_STRING, "") + (value ? NON_INTERACTIVE_STRING : "");
		}
	}
	
	public void InitTrackPair(Waypoint aWaypoint1, Waypoint aWaypoint2, TrackType aTrackType = TrackType.Ground, bool aNonInteractive = false)
	{
		// RebuildCollider uses this cached transform, so InitTrackPair must run before it.
		cachedTransform = transform;
		track1 = new Track(aWaypoint1, aWaypoint2, this);
		track2 = new Track(aWaypoint2, aWaypoint1, this);
		aWaypoint1.AddTrack(track1);
		aWaypoint2.AddTrack(track2);
		TrackType = aTrackType;
		NonInteractive = aNonInteractive;
		RebuildCollider();
	}
	
	/// <summary>
    /// Recalculates the track collider size.
    /// </summary>
	public void RebuildCollider()
	{
		Vector3 start = track1.startWaypoint.position;
		Vector3 end = track1.endWaypoint.position;
		cachedTransform.position = (start + end) * 0.5f;
		// A collider that is not a BoxCollider is only moved, not resized.
		BoxCollider box = trackCollider as BoxCollider;
		if (box != null)
		{
			Vector3 size = end - start;
			// The box is axis-aligned and one track width wider on each axis: a track from (0,0,0)
			// to (4,0,3) gives a 7 by 6 box centred at (2,0,1.5).
			box.size = new Vector3(Mathf.Abs(size.x) + Track.TRACK_WIDTH, 1f, Mathf.Abs(size.z) + Track.TRACK_WIDTH);
		}
	}
	
    /// <summary>
    /// Removes this instance from it's Container
    /// </summary>
    public void Remove()
    {
		track1.startWaypoint.RemoveTrack(track1);
		track2.startWaypoint.RemoveTrack(track2);
		Destroy(gameObject);
    }
}
