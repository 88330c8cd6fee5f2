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
		mobsCount = aMobsCount;
		bounty = aBounty;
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
	
	/// <summary>
	/// Next wave of waveList and how many times it has been spawned.
	/// </summary>
	private int nextWaveIndex;
	private int nextWaveRepeat;
	
	/// <summary>
	/// Waves whose difficulty is above the chosen one are left out.
	/// </summary>
	public WaveController(List<Wave> aWaveList, bool isPaused = false)
	{
		waveList = aWaveList.FindAll(_wave => _wave.difficulty <= Profile.Current.difficulty);
		paused = isPaused;
		spawnQueueList = new LinkedList<SpawnQueue>();
		spawnedWaveList = new List<SpawnedWave>();
		waveTimer = waveList.Count > 0 ? waveList[0].delay : 0f;
	}
	
	/// <summary>
	/// True when a next wave exists and can be called.
	/// </summary>
	public bool HasNextWave
	{
		get { return nextWaveIndex < waveList.Count; }
	}
	
	/// <summary>
	/// Every wave spawned and defeated.
	/// </summary>
	public bool IsFinished
	{
		get { return !HasNextWave && spawnQueueList.Count == 0 && spawnedWaveList.TrueForAll(_wave => _wave == null); }
	}
	
	/// <summary>
	/// Runs once a fixed step: the wave timer, then the spawn queues.
	/// </summary>
	public void Update()
	{
		if (!paused && HasNextWave)
		{
			waveTimer -= Time.fixedDeltaTime;
			// The wave button's cooldown fills as the delay goes by
			TimeController.Instance.hudPanel.spriteWaveCooldown.fillAmount = 1f - waveTimer / waveList[nextWaveIndex].delay;
			if (waveTimer <= 0f)
			{
				PickNextWave();
			}
		}
		LinkedListNode<SpawnQueue> _node = spawnQueueList.First;
		while (_node != null)
		{
			LinkedListNode<SpawnQueue> _next = _node.Next;
			if (_node.Value.Update(Time.fixedDeltaTime))
			{
				spawnQueueList.Remove(_node);
				// All spawned: the wave button may call the next wave again
				if (spawnQueueList.Count == 0 && HasNextWave)
				{
					TimeController.Instance.hudPanel.IsWaveButtonHidden = false;
				}
			}
			_node = _next;
		}
		RemoveEmptyWaves();
	}
	
	/// <summary>
	/// Drops spawned waves whose mob count has reached zero.
	/// </summary>
	private void RemoveEmptyWaves()
	{
		for (int i = 0; i < spawnedWaveList.Count; ++i)
		{
			if (spawnedWaveList[i] != null && spawnedWaveList[i].mobsCount <= 0)
			{
				// The bounty is paid when the wave is defeated.
				GlobalManager.currentLevelController.gold += spawnedWaveList[i].bounty;
				spawnedWaveList[i] = null;
				GameEventManager.Notify(new WaveEvent(WaveEvent.StateTypes.Defeated, i + 1));
			}
		}
	}
	
	/// <summary>
	/// Starts the next wave at once; the wave after it follows its own delay.
	/// </summary>
	public void PickNextWave()
	{
		Wave _wave = waveList[nextWaveIndex];
		int _waveIndex = spawnedWaveList.Count;
		int _mobsCount = 0;
		foreach (Spawn _spawn in _wave.spawnArray)
		{
			if (_spawn.difficulty <= Profile.Current.difficulty)
			{
				SpawnQueue _queue = new SpawnQueue(_spawn, _waveIndex);
				_mobsCount += _queue.MobsCount;
				spawnQueueList.AddLast(_queue);
			}
		}
		spawnedWaveList.Add(new SpawnedWave(_mobsCount, _wave.bounty));
		if (!_wave.repeatInfinitely && ++nextWaveRepeat >= Mathf.Max(1, _wave.count))
		{
			++nextWaveIndex;
			nextWaveRepeat = 0;
		}
		waveTimer = HasNextWave ? waveList[nextWaveIndex].delay : 0f;
		GameEventManager.Notify(new WaveEvent(WaveEvent.StateTypes.BeginSpawning, _waveIndex + 1));
	}
	
	/// <summary>
	/// Call when a mob of the wave dies or leaves, so the wave can finish.
	/// </summary>
	public void DecreaseWaveMobsCount(int aWaveIndex, int aCount = 1)
	{
		if (spawnedWaveList[aWaveIndex] != null)
		{
			spawnedWaveList[aWaveIndex].mobsCount -= aCount;
		}
	}
	
	public void IncreaseWaveMobsCount(int aWaveIndex, int aCount = 1)
	{
		if (spawnedWaveList[aWaveIndex] != null)
		{
			spawnedWaveList[aWaveIndex].mobsCount += aCount;
		}
	}
	
	/// <summary>
	/// Stops infinitely repeating waves from spawning more.
	/// </summary>
	public void UncheckInfiniteWaveSpawn(bool uncheckAll)
	{
		foreach (Wave _wave in waveList)
		{
			if (_wave.repeatInfinitely)
			{
				_wave.repeatInfinitely = false;
				if (!uncheckAll)
				{
					break;
				}
			}
		}
	}
}
