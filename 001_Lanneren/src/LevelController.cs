using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Per-level state: mobs, towers, gold, health and the wave and win controllers.
/// </summary>
public class LevelController : MonoBehaviour
{
	// TEMP VARIABLE
	public List<Track> tempTrackList;
	
	public LinkedList<Mob> mobList;
	public LinkedList<BaseTower> towerList;
	public WaveController waveController;
	public WinController winController;
	public bool isFinished;
	public bool isStarted;
	/// <summary>
	/// Current gold; the start amount is chosen from the per-difficulty values below.
	/// </summary>
	public int gold;
	public bool wavesPausedOnStart;
	public int goldEasy;
	public int goldNormal;
	public int goldHard;
	
	/// <summary>
	/// Backing field kept serialized so it can be edited in the inspector.
	/// </summary>
	[SerializeField] private int health;
	/// <summary>
	/// Share of a tower's cost given back when it is sold.
	/// </summary>
	public float refundPercent;
	// Bonus gold when next wave is called early
    public int waveBonus;
	
	public AudioClip musicClip;
	
	/// <summary>
	/// Health at level start.
	/// </summary>
	public int initialHealth;
	
	public int Health
	{
		set {}
	}
	
	private void Awake()
	{
	}
	
	private void Destroy()
	{
	}
	
	private void Start()
	{
	}
	
	private void FixedUpdate()
	{
	}
}
