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
		get { return health; }
		set
		{
			bool _isHurt = value < health;
			health = value;
			if (_isHurt)
			{
				GameEventManager.Notify(new PlayerEvent(PlayerEvent.ActionTypes.Hurt));
			}
			if (health <= 0 && isStarted && !isFinished)
			{
				Finish(false);
			}
		}
	}
	
	/// <summary>
	/// Puts a pooled mob of the type on the waypoint and counts it in its wave.
	/// </summary>
	public Mob SpawnMob(MobTypes aMobType, Waypoint aWaypoint, int aWaveIndex)
	{
		Mob _mob = PoolManager.Spawn(aMobType);
		_mob.waveIndex = aWaveIndex;
		_mob.StartAt(aWaypoint);
		mobList.AddLast(_mob);
		TooltipPanel.AddMobTip(aMobType);
		return _mob;
	}
	
	/// <summary>
	/// Takes a mob out of the level; a killed one pays its gold.
	/// </summary>
	public void RemoveMob(Mob aMob, bool isKilled)
	{
		if (mobList.Remove(aMob))
		{
			if (isKilled)
			{
				gold += aMob.gold;
				winController.bossHasDied |= aMob.isBoss;
			}
			waveController.DecreaseWaveMobsCount(aMob.waveIndex);
			PoolManager.Despawn(aMob);
		}
	}
	
	/// <summary>
	/// Ends the level: the win panel with stars by the health left, or the lose panel.
	/// </summary>
	public void Finish(bool isWin)
	{
		isFinished = true;
		if (isWin)
		{
			int _stars = health * 3 >= initialHealth * 2 ? 3 : (health * 3 >= initialHealth ? 2 : 1);
			Profile _profile = Profile.Current;
			if (_stars > _profile.GetStars(Constants.levelIdx))
			{
				_profile.experience += _stars - _profile.GetStars(Constants.levelIdx);
			}
			_profile.SetStars(Constants.levelIdx, _stars);
			_profile.Save();
			GameEventManager.Notify(new GameStateEvent(GameStateEvent.StateTypes.Win));
			GameEventManager.Notify(new PlayerEvent(PlayerEvent.ActionTypes.Win));
			LevelScreen.ShowWinPanel(health, _stars);
		}
		else
		{
			GameEventManager.Notify(new GameStateEvent(GameStateEvent.StateTypes.Lose));
			GameEventManager.Notify(new PlayerEvent(PlayerEvent.ActionTypes.Death));
			LevelScreen.ShowLosePanel();
		}
	}
	
	private void Awake()
	{
		GlobalManager.currentLevelController = this;
		mobList = new LinkedList<Mob>();
		towerList = new LinkedList<BaseTower>();
		DifficultyTypes _difficulty = Profile.Current.difficulty;
		gold = _difficulty == DifficultyTypes.Easy ? goldEasy : (_difficulty == DifficultyTypes.Normal ? goldNormal : goldHard);
		health = initialHealth;
		// Tower locks of this level, read afresh
		TowerTree.Load();
	}
	
	private void Destroy()
	{
	}
	
	private void Start()
	{
		Location _location = GlobalManager.currentLocation;
		waveController = new WaveController(_location.waveList, wavesPausedOnStart);
		winController = _location.winController;
		winController.Init(this);
		isStarted = true;
		GameEventManager.Notify(new GameStateEvent(GameStateEvent.StateTypes.Begin));
	}
	
	private void FixedUpdate()
	{
		if (isStarted && !isFinished)
		{
			waveController.Update();
			winController.Update();
		}
	}
}
