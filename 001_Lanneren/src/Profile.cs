using System.Collections.Generic;
using System.IO;
using CSObjectSerialization;
using UnityEngine;

/// <summary>
/// Progress of one save slot.
/// </summary>
[SerializeAll]
public class Profile
{
	private static readonly string FILE_NAME = "Profile{0}.ser";

	private static Profile current;

	// Highest level open (reached)
	public int level = 1;
	public int experience;
	// Best stars per level, index = level number - 1
	public List<int> stars = new List<int>();
	// Bought upgrade level per type (0 = none)
	public Dictionary<TowerUpgradeTypes, int> towerUpgrades = new Dictionary<TowerUpgradeTypes, int>();
	public Dictionary<SkillTypes, int> skillUpgrades = new Dictionary<SkillTypes, int>();
	public DifficultyTypes difficulty = DifficultyTypes.Normal;
	public List<MobTypes> metMobs = new List<MobTypes>();

	// Slot of the profile
	[System.NonSerialized]
	public int index;

	/// <summary>
	/// The profile being played; a new one (slot 0, not saved) when none is set.
	/// </summary>
	public static Profile Current
	{
		get
		{
			if (current == null)
			{
				current = new Profile();
			}
			return current;
		}
		set { current = value; }
	}

	/// <summary>
	/// Read the profile of a slot; null when the slot is empty.
	/// </summary>
	public static Profile Load(int anIndex)
	{
		string _path = GetPath(anIndex);
		if (!File.Exists(_path))
		{
			return null;
		}
		Profile _profile = ObjectSerializer.Deserialize<Profile>(File.ReadAllBytes(_path));
		_profile.index = anIndex;
		return _profile;
	}

	public static void Remove(int anIndex)
	{
		File.Delete(GetPath(anIndex));
		// The removed slot is no longer played
		if (current != null && current.index == anIndex)
		{
			current = null;
		}
	}

	public void Save()
	{
		File.WriteAllBytes(GetPath(index), ObjectSerializer.Serialize(this));
	}

	public int GetStars(int aLevelNumber)
	{
		// Level 0 is the menu, never played
		return aLevelNumber > 0 && aLevelNumber <= stars.Count ? stars[aLevelNumber - 1] : 0;
	}

	/// <summary>
	/// Keeps the best stars of the level and opens the next one.
	/// </summary>
	public void SetStars(int aLevelNumber, int aStars)
	{
		while (stars.Count < aLevelNumber)
		{
			stars.Add(0);
		}
		stars[aLevelNumber - 1] = Mathf.Max(stars[aLevelNumber - 1], aStars);
		level = Mathf.Max(level, aLevelNumber + 1);
	}

	private static string GetPath(int anIndex)
	{
		return Path.Combine(Application.persistentDataPath, string.Format(FILE_NAME, anIndex));
	}
}
