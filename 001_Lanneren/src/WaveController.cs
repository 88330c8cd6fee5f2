using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tracks how many mobs of a spawned wave are still alive and the bounty it pays.
/// </summary>
public class SpawnedWave
{
	public int mobsCount;
	public int bounty;
	
	public SpawnedWave(int aMobsCount, int aBounty)
	{
	}
}

/// <summary>
/// Runs the wave timeline and the active spawn queues.
/// </summary>
public class WaveController
{
	// Temporary copy of LevelController.waveList
	private List<Wave> waveList;
	/// <summary>
	/// Countdown to the next wave.
	/// </summary>
	private float waveTimer;
	private LinkedList<SpawnQueue> spawnQueueList;

	public List<SpawnedWave> spawnedWaveList;
	/// <summary>
	/// While set, the wave timer does not advance.
	/// </summary>
	public bool paused;
	
	public WaveController(List<Wave> aWaveList, bool isPaused = false)
	{
	}
	
	public void Update()
	{
	}
	
	/// <summary>
	/// Drops spawned waves whose mob count has reached zero.
	/// </summary>
	private void RemoveEmptyWaves()
	{
	}
	
	private void PickNextWave()
	{
	}
	
	/// <summary>
	/// Call when a mob of the wave dies or leaves, so the wave can finish.
	/// </summary>
	public void DecreaseWaveMobsCount(int aWaveIndex, int aCount = 1)
	{
	}
	
	public void IncreaseWaveMobsCount(int aWaveIndex, int aCount = 1)
	{
	}
	
	/// <summary>
	/// Stops infinitely repeating waves from spawning more.
	/// </summary>
	public void UncheckInfiniteWaveSpawn(bool uncheckAll)
	{
	}
}
