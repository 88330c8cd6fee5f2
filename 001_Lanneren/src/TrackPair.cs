using UnityEngine;
/// <summary>
/// Scene object holding the two opposite tracks between a pair of waypoints, plus their collider.
/// </summary>
public class TrackPair : MonoBehaviour
{
	/// <summary>
	/// Ground and water pairs carry different tags so they can be told apart by tag.
	/// </summary>
	public static readonly string TRACK_PAIR_TAG = "TrackPair";
	public static readonly string WATER_TRACK_PAIR_TAG = "WaterTrackPair";
	
	public Track track1;
	public Track track2;
	public Collider trackCollider;
	
	private TrackType trackType;
	private Transform cachedTransform;
	
	private bool nonInteractive;
	/// <summary>
	/// Suffix marking pairs the player cannot interact with.
	/// </summary>
	public static readonly string NON_INTERACTIVE_STRING = "_nonInteractive";
	
	public TrackType TrackType
	{
		set {}
	}
	
	public bool NonInteractive
	{
		set {}
	}
	
	/// <summary>
	/// Default arguments give a ground pair that can be interacted with.
	/// </summary>
	public void InitTrackPair(Waypoint aWaypoint1, Waypoint aWaypoint2, TrackType aTrackType = TrackType.Ground, bool aNonInteractive = false)
	{
	}
	
	/// <summary>
    /// Recalculates the track collider size.
    /// </summary>
	public void RebuildCollider()
	{
	}
	
    /// <summary>
    /// Removes this instance from it's Container
    /// </summary>
    public void Remove()
    {
    }
}
