/// <summary>
/// A mob type and how many of it to spawn.
/// </summary>
[System.Serializable]
public class SpawnPair
{
	public MobTypes mobType;
	public int count;
	
	/// <summary>
	/// Count defaults to one mob.
	/// </summary>
	public SpawnPair(MobTypes aType, int aCount = 1)
	{
	}
}

/// <summary>
/// Repeated spawning of a mob set at a waypoint, with optional growth per repeat.
/// </summary>
[System.Serializable]
public class Spawn
{
	public SpawnPair[] mobSetArray;
	/// <summary>
	/// Delay before the first spawn, then between spawns.
	/// </summary>
	public float firstDelay;
	public float delay;
	
	/// <summary>
	/// When set, the repeat count grows by the amount each time.
	/// </summary>
	public bool increaseRepeatCount;
	public int increaseRepeatCountAmount;
	
	/// <summary>
	/// When set, the delay shrinks by the amount each time, but not below delayThreshold.
	/// </summary>
	public bool reduceDeelay;
	public float reduceDeelayAmount;
	public float delayThreshold;
	
	/// <summary>
	/// Waypoint resolved from waypointIndex after loading; not serialized.
	/// </summary>
	[System.NonSerialized] public Waypoint waypoint;
	private short waypointIndex;
	
	/// <summary>
	/// Number of times the mob set is spawned.
	/// </summary>
	public int repeat;
	
	public DifficultyTypes difficulty;
	
	public int WaypointIndex
	{
		set {}
	}
}

/// <summary>
/// Runtime state of one spawn in progress.
/// </summary>
public class SpawnQueue
{
	private float spawnTimer;
	private MobTypes[] mobTypesArray;
	private Spawn spawn;
	/// <summary>
	/// Position in the flattened mob type array.
	/// </summary>
	private int currentIndex;
	/// <summary>
	/// Wave the spawned mobs count towards.
	/// </summary>
	private int waveIndex;
	private int repeat;
	private float delay;
	
	public SpawnQueue(Spawn aSpawn, int aWaveIndex)
	{
	}
}
