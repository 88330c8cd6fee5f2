using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs in edit mode too, so the level can be built in the editor.
/// </summary>
[ExecuteInEditMode]
public class Location : MonoBehaviour
{
	/// <summary>
	/// Tag of the ground object used for placement hits.
	/// </summary>
	public static readonly string GROUND_TAG = "Ground";
	
	/// <summary>
	/// Hierarchy roots rebuilt at runtime and not saved with the scene.
	/// </summary>
	[System.NonSerialized] private GameObject constructions;
	[System.NonSerialized] private GameObject trackPairs;
	
	[SerializeField] private LevelController levelController;
	/// <summary>
	/// Runtime lists rebuilt from locationDataArray and not serialized by Unity.
	/// </summary>
	[System.NonSerialized] public List<Waypoint> waypointList;
	[System.NonSerialized] public List<TrackPair> trackPairList;
	[System.NonSerialized] public List<ConstructionSite> constructionSiteList;
	[System.NonSerialized] public List<Wave> waveList;
	[System.NonSerialized] public List<Sealing> sealingList;
	[System.NonSerialized] public List<ResourceField> resourceFieldList;
	private TouchController touchController;
	[System.NonSerialized] public WinController winController;

	// Serialized to retrieve data after prefab update
	[SerializeField] private byte[] locationDataArray;
	/// <summary>
	/// Width and height of the level, used to size the ground collider.
	/// </summary>
	[SerializeField] private int width;
	[SerializeField] private int height;
	
	private BoxCollider groundCollider;
	
	public int Width
	{
		set {}
	}
	
	public int Height
	{
		set {}
	}
	
	private void Awake()
	{
	}
	
	private void Destroy()
	{
	}
	
	/// <summary>
	/// Must be rerun whenever Width or Height changes.
	/// </summary>
	private void RecalculateGroundCollider()
	{
	}
	
	private void ClearHierarchy()
	{
	}
		
	public void AddWaypoint(Waypoint aWaypoint)
	{
	}
		
	/// <summary>
	/// Adds a pair of tracks between two waypoints, one per direction.
	/// </summary>
	public void AddTrackPair(Waypoint aWaypoint1, Waypoint aWaypoint2, TrackType aTrackType = TrackType.Ground, bool nonInteractive = false)
	{
	}
		
	public void RemoveTrackPair(TrackPair aTrackPair)
	{
	}
	
	/// <summary>
	/// Run after tracks change so mob paths match the new layout.
	/// </summary>
	public void RebuildPaths()
	{
	}
	
	public void RemoveConstructionSite(ConstructionSite aConstructionSite)
	{
	}
	
	public void AddWave(Wave aWave)
	{
	}
	
	public void RemoveSealing(Sealing aSealing)
	{
	}
	
	public void RemoveResourceField(ResourceField aResourceField)
	{
	}
	
	/// <summary>
	/// Rebuilds all runtime lists from the packed data.
	/// </summary>
	public void LocationFromData()
	{
	}
	
	/// <summary>
	/// Object references in conditions are turned into indices before saving and back after
	/// loading; the two calls must stay paired.
	/// </summary>
	private void PrepareConditionForSerialization(Condition aCondition)
	{
	}
	
	private void RetrieveConditionAfterSerialization(Condition aCondition)
	{
	}
	
	/// <summary>
	/// Same index round trip for TD events.
	/// </summary>
	private void PrepareTDEventForSerialization(TDEvent aTDEvent)
	{
	}
	
	private void RetrieveTDEventAfterSerialization(TDEvent aTDEvent)
	{
	}
}
