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
}
