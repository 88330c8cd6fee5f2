/*
 * Holds a level's map at run time: waypoints, track pairs, construction sites, sealings, resource
 * fields, waves and win rules, rebuilt in Awake from a serialized byte array. LocationFromData
 * deserializes a LocationData, creates track pair and construction objects under two child
 * holders, and turns stored indices back into references for spawns, win sealings, track selectors
 * and conditions. RebuildPaths then refreshes every track's lanes and collider and computes each
 * waypoint's distance to the nearest goal. With ExecuteInEditMode, Awake also runs in the editor,
 * where it registers the location globally and sizes a ground-tagged box collider from width and
 * height.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class Location : MonoBehaviour
{
	public static readonly string GROUND_TAG = "Ground";
	
	/// <summary>
	/// Holders for spawned constructions and track pairs; they are not serialized, so each Awake
	/// makes new ones.
	/// </summary>
	[System.NonSerialized] private GameObject constructions;
	[System.NonSerialized] private GameObject trackPairs;
	
	[SerializeField] private LevelController levelController;
	/// <summary>
	/// Run-time lists that Unity does not serialize: Awake empties them and LocationFromData fills
	/// them.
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
	/// Ground size along x and z in local units; the ground collider spans from the local origin to
	/// (width, height).
	/// </summary>
	[SerializeField] private int width;
	[SerializeField] private int height;
	
	private BoxCollider groundCollider;
	
	/// <summary>
	/// Setting Width or Height resizes the ground collider at once.
	/// </summary>
	public int Width
	{
		set
		{
			width = value;
			RecalculateGroundCollider();
		}
	}
	
	public int Height
	{
		set
		{
			height = value;
			RecalculateGroundCollider();
		}
	}
	
	private void Awake()
	{
		// Registered globally so that LevelController.Start and WinController can reach it.
		GlobalManager.currentLocation = this;
		waypointList = new List<Waypoint>();
		trackPairList = new List<TrackPair>();
		constructionSiteList = new List<ConstructionSite>();
		waveList = new List<Wave>();
		sealingList = new List<Sealing>();
		resourceFieldList = new List<ResourceField>();
		winController = new WinController();
		// Runs before loading so that the holders exist for AddTrackPair and AddConstruction.
		ClearHierarchy();
		// A missing or empty byte array leaves a blank location.
		if (locationDataArray != null && locationDataArray.Length > 0)
		{
			LocationFromData();
		}
		RecalculateGroundCollider();
	}
	
	private void Destroy()
	{
	}
	
	/// <summary>
	/// The first call adds the box collider and the ground tag, and later calls only resize it.
	/// </summary>
	private void RecalculateGroundCollider()
	{
		if (groundCollider == null)
		{
			groundCollider = gameObject.AddComponent<BoxCollider>();
			gameObject.tag = GROUND_TAG;
		}
		// A thin box 0.1 high; width 20 and height 10 give size (20, 0.1, 10) centred at (10, 0,
		// 5), covering local x 0 to 20 and z 0 to 10.
		groundCollider.size = new Vector3(width, 0.1f, height);
		groundCollider.center = new Vector3(width * 0.5f, 0f, height * 0.5f);
	}
	
	private void ClearHierarchy()
	{
		// Old holders exist only on a repeated call, and destroying them removes their children as
		// well.
		if (constructions != null)
		{
			Object.Destroy(constructions);
			Object.Destroy(trackPairs);
		}
		constructions = new GameObject("Constructions");
		constructions.transform.parent = transform;
		trackPairs = new GameObject("TrackPairs");
		trackPairs.transform.parent = transform;
	}
		
	public void AddWaypoint(Waypoint aWaypoint)
	{
		waypointList.Add(aWaypoint);
	}
		
	public void AddTrackPair(Waypoint aWaypoint1, Waypoint aWaypoint2, TrackType aTrackType = TrackType.Ground, bool nonInteractive = false)
	{
		// Named by the current count, so the fourth pair becomes TrackPair3.
		GameObject _object = new GameObject("TrackPair" + trackPairList.Count);
		_object.transform.parent = trackPairs.transform;
		TrackPair _trackPair = _object.AddComponent<TrackPair>();
		_trackPair.trackCollider = _object.AddComponent<BoxCollider>();
		// InitTrackPair makes a track each way and adds each one to its start waypoint's track
		// list.
		_trackPair.InitTrackPair(aWaypoint1, aWaypoint2, aTrackType, nonInteractive);
		trackPairList.Add(_trackPair);
	}
		
	/// <summary>
	/// Remove also takes both tracks off their waypoints and destroys the pair's object.
	/// </summary>
	public void RemoveTrackPair(TrackPair aTrackPair)
	{
		trackPairList.Remove(aTrackPair);
		aTrackPair.Remove();
	}
	
	/// <summary>
	/// Call after waypoints move or tracks change: lanes and colliders follow the waypoints, and
	/// distanceToEnd is recomputed.
	/// </summary>
	public void RebuildPaths()
	{
		foreach (TrackPair _trackPair in trackPairList)
		{
			// Both directions are rebuilt, since each track stores its own lane points.
			_trackPair.track1.BuildSubtracks();
			_trackPair.track2.BuildSubtracks();
			_trackPair.RebuildCollider();
		}
		// Distances to the nearest goal, spreading back along the tracks from the goals.
		List<Waypoint> _open = waypointList.FindAll(_waypoint => _waypoint.eventSelectorList.Exists(_selector => _selector.tdEvent is MobReachedGoalTDEvent));
		// Every other waypoint starts at float.MaxValue, so any real path is shorter, and a
		// waypoint with no way to a goal keeps that value.
		waypointList.ForEach(_waypoint => _waypoint.distanceToEnd = _open.Contains(_waypoint) ? 0f : float.MaxValue);
		// A waypoint is queued again whenever a shorter distance reaches it, and the loop ends
		// once no distance can drop; with track G to A of length 5 and A to B of length 3, A gets
		// 5 and B gets 8.
		while (_open.Count > 0)
		{
			Waypoint _waypoint = _open[0];
			_open.RemoveAt(0);
			foreach (Track _track in _waypoint.trackList)
			{
				// The track leaves this waypoint, but every pair has a track each way, so the same
				// length leads back toward the goal.
				float _distance = _waypoint.distanceToEnd + (_track.endWaypoint.position - _waypoint.position).magnitude;
				if (_distance < _track.endWaypoint.distanceToEnd)
				{
					_track.endWaypoint.distanceToEnd = _distance;
					_open.Add(_track.endWaypoint);
				}
			}
		}
	}
	
	public void RemoveConstructionSite(ConstructionSite aConstructionSite)
	{
		constructionSiteList.Remove(aConstructionSite);
		Object.Destroy(aConstructionSite.gameObject);
	}
	
	public void AddWave(Wave aWave)
	{
		waveList.Add(aWave);
	}
	
	public void RemoveSealing(Sealing aSealing)
	{
		sealingList.Remove(aSealing);
		Object.Destroy(aSealing.gameObject);
	}
	
	public void RemoveResourceField(ResourceField aResourceField)
	{
		resourceFieldList.Remove(aResourceField);
		Object.Destroy(aResourceField.gameObject);
	}
	
	/// <summary>
	/// Rebuilds everything from locationDataArray in a fixed order: sealings index into
	/// waypointList, and the later steps index into sealingList and resourceFieldList.
	/// </summary>
	public void LocationFromData()
	{
		LocationData _data = CSObjectSerialization.ObjectSerializer.Deserialize<LocationData>(locationDataArray);
		waypointList = _data.waypointList;
		foreach (Track _track in _data.trackList)
		{
			// Each stored track yields one pair, and the pair adds a track in each direction to
			// the waypoints.
			AddTrackPair(_track.startWaypoint, _track.endWaypoint, _track.trackType);
		}
		foreach (Vector3 _position in _data.constructionSiteList)
		{
			constructionSiteList.Add(AddConstruction<ConstructionSite>(ConstructionTypes.ConstructionSite, _position));
		}
		foreach (short _index in _data.sealingList)
		{
			// A sealing is stored as a waypoint index; it is placed at that waypoint and linked to
			// it.
			Sealing _sealing = AddConstruction<Sealing>(ConstructionTypes.Sealing, waypointList[_index].position);
			_sealing.waypoint = waypointList[_index];
			sealingList.Add(_sealing);
		}
		foreach (Vector3 _position in _data.resourceFieldList)
		{
			resourceFieldList.Add(AddConstruction<ResourceField>(ConstructionTypes.ResourceField, _position));
		}
		waveList = _data.waveList;
		foreach (Wave _wave in waveList)
		{
			foreach (Spawn _spawn in _wave.spawnArray)
			{
				// Spawns store the index of their waypoint, which is resolved here once
				// waypointList is set.
				_spawn.waypoint = waypointList[_spawn.WaypointIndex];
			}
		}
		winController = _data.winController;
		// Win sealings are stored as indices into sealingList, so sealings must be loaded first.
		winController.sealingArray = System.Array.ConvertAll(winController.sealingIndices, _index => sealingList[_index]);
		foreach (Waypoint _waypoint in waypointList)
		{
			foreach (TrackSelector _selector in _waypoint.trackSelectorList)
			{
				// trackCode is an index into the waypoint's trackList, whose order is the order in
				// which AddTrackPair added the tracks above.
				_selector.track = _waypoint.trackList[_selector.trackCode];
				_selector.conditionList.ForEach(RetrieveConditionAfterSerialization);
			}
			foreach (EventSelector _selector in _waypoint.eventSelectorList)
			{
				// Only a MobReachedResourceTDEvent holds a reference to restore; other events need
				// nothing.
				RetrieveTDEventAfterSerialization(_selector.tdEvent);
				_selector.conditionList.ForEach(RetrieveConditionAfterSerialization);
			}
		}
		// Runs last, once every waypoint and track exists.
		RebuildPaths();
	}
	
	private T AddConstruction<T>(ConstructionTypes aType, Vector3 aPosition) where T : Component
	{
		// The prefab for the type comes from ResourcesManager and is placed unrotated at the
		// position.
		GameObject _object = (GameObject)Object.Instantiate(ResourcesManager.GetConstructionPrefab(aType), aPosition, Quaternion.identity);
		_object.transform.parent = constructions.transform;
		// Named by the holder's child count after parenting, so the first construction site
		// becomes ConstructionSite1.
		_object.name = aType.ToString() + constructions.transform.childCount;
		return _object.GetComponent<T>();
	}
	
	/// <summary>
	/// Turns a condition's sealing and resource field into their list positions, the form
	/// RetrieveConditionAfterSerialization reads back; IndexOf gives -1 for one that is absent or
	/// null.
	/// </summary>
	private void PrepareConditionForSerialization(Condition aCondition)
	{
		aCondition.sealingIndex = (short)sealingList.IndexOf(aCondition.sealing);
		aCondition.resourceFieldIndex = (short)resourceFieldList.IndexOf(aCondition.resourceField);
	}
	
	/// <summary>
	/// Only the reference that matches the condition's type is restored, and the other index is
	/// ignored.
	/// </summary>
	private void RetrieveConditionAfterSerialization(Condition aCondition)
	{
		if (aCondition.type == ConditionType.SealCondition)
		{
			aCondition.sealing = sealingList[aCondition.sealingIndex];
		}
		else if (aCondition.type == ConditionType.ResourceFieldCondition)
		{
			aCondition.resourceField = resourceFieldList[aCondition.resourceFieldIndex];
		}
	}
	
	private void PrepareTDEventForSerialization(TDEvent aTDEvent)
	{
		MobReachedResourceTDEvent _event = aTDEvent as MobReachedResourceTDEvent;
		if (_event != null)
		{
			_event.resourceFieldIndex = (short)resourceFieldList.IndexOf(_event.resourceField);
		}
	}
	
	private void RetrieveTDEventAfterSerialization(TDEvent aTDEvent)
	{
		MobReachedResourceTDEvent _event = aTDEvent as MobReachedResourceTDEvent;
		if (_event != null)
		{
			_event.resourceField = resourceFieldList[_event.resourceFieldIndex];
		}
	}
}
