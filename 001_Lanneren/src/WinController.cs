using UnityEngine;

/// <summary>
/// Win and lose rules of a level; each flag enables one rule.
/// </summary>
[System.Serializable]
public class WinController
{
	public bool waves;
	public bool sealing;
	public bool boss;
	public bool survival;
	public bool resources;
	
	// Only if resources == true
	public bool loseIfNoResourcesLeft;
	[System.NonSerialized]
	private LevelController levelController;
	[System.NonSerialized]
	public Sealing[] sealingArray;
	public short[] sealingIndices;
	[System.NonSerialized]
	public bool bossHasDied;
	/// <summary>
	/// Time to survive when the survival rule is on.
	/// </summary>
	public float survivalTimer;
	/// <summary>
	/// Survival time still to go.
	/// </summary>
	[System.NonSerialized]
	public float timeLeft;
	
	public void Init(LevelController aLevelController)
	{
		levelController = aLevelController;
		timeLeft = survivalTimer;
	}
	
	/// <summary>
	/// Runs once a fixed step; the level is won as soon as one of the chosen rules is met.
	/// </summary>
	public void Update()
	{
		if (survival)
		{
			timeLeft = Mathf.Max(0f, timeLeft - Time.fixedDeltaTime);
		}
		Location _location = GlobalManager.currentLocation;
		if (resources && loseIfNoResourcesLeft && levelController.gold <= 0)
		{
			levelController.Finish(false);
		}
		else if ((waves && levelController.waveController.IsFinished && levelController.mobList.Count == 0)
			|| (sealing && System.Array.TrueForAll(sealingArray, _sealing => _sealing.isSealed))
			|| (boss && bossHasDied)
			|| (survival && timeLeft <= 0f)
			|| (resources && _location.resourceFieldList.TrueForAll(_field => _field.isOccupied)))
		{
			levelController.Finish(true);
		}
	}
}
