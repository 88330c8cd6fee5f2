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
		mobType = aType;
		count = aCount;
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
		get { return waypointIndex; }
		set { waypointIndex = (short)value; }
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
	
	/// <summary>
	/// Takes the spawn's current repeat count and delay, then grows them for the spawn's next use.
	/// </summary>
	public SpawnQueue(Spawn aSpawn, int aWaveIndex)
	{
		spawn = aSpawn;
		waveIndex = aWaveIndex;
		repeat = aSpawn.repeat;
		delay = aSpawn.delay;
		spawnTimer = aSpawn.firstDelay;
		System.Collections.Generic.List<MobTypes> _mobTypes = new System.Collections.Generic.List<MobTypes>();
		foreach (SpawnPair _pair in aSpawn.mobSetArray)
		{
			for (int i = 0; i < _pair.count; ++i)
			{
				_mobTypes.Add(_pair.mobType);
			}
		}
		mobTypesArray = _mobTypes.ToArray();
		if (aSpawn.increaseRepeatCount)
		{
			aSpawn.repeat += aSpawn.increaseRepeatCountAmount;
		}
		if (aSpawn.reduceDeelay)
		{
			aSpawn.delay = UnityEngine.Mathf.Max(aSpawn.delayThreshold, aSpawn.delay - aSpawn.reduceDeelayAmount);
		}
	}
	
	/// <summary>
	/// Number of mobs the queue will spawn in all.
	/// </summary>
	public int MobsCount
	{
		get { return mobTypesArray.Length * repeat; }
	}
	
	/// <summary>
	/// Spawns the mobs whose time has come; true once the last one is out.
	/// </summary>
	public bool Update(float aDeltaTime)
	{
		spawnTimer -= aDeltaTime;
		while (spawnTimer <= 0f && repeat > 0)
		{
			GlobalManager.currentLevelController.SpawnMob(mobTypesArray[currentIndex], spawn.waypoint, waveIndex);
			if (++currentIndex == mobTypesArray.Length)
			{
				currentIndex = 0;
				--repeat;
			}
			spawnTimer += delay;
		}
		return repeat <= 0;
	}
}
