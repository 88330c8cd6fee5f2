using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a level's locationDataArray holds. Objects of the scene are kept by position or by index.
/// </summary>
[System.Serializable]
public class LocationData
{
    public List<Waypoint> waypointList;
    /// <summary>
    /// One track of each pair, from its first waypoint to its second.
    /// </summary>
    public List<Track> trackList;
    public List<Vector3> constructionSiteList;
    /// <summary>
    /// Waypoint each sealing closes.
    /// </summary>
    public List<short> sealingList;
    public List<Vector3> resourceFieldList;
    public List<Wave> waveList;
    public WinController winController;
}
