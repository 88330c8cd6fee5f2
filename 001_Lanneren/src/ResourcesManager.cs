/*
 * Loads prefabs from Resources by kind and name and caches them, so each prefab is loaded only
 * once. Every getter passes its own cache and folder to Get, which makes the cache on first use
 * and loads the asset at the folder path plus the key's string form. ClearAll drops every cache so
 * that the next request loads again.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ResourcesManager
{
	public const string MANAGERS_FOLDER = "Prefabs/Managers/";
	
	private const string CONSTRUCTIONS_FOLDER = "Prefabs/Constructions/";
	private const string TOWERS_FOLDER = "Prefabs/Towers/";
	private const string PROJECTILES_FOLDER = "Prefabs/Projectiles/";
	private const string MOBS_FOLDER = "Prefabs/Mobs/";
	private const string EFFECTS_FOLDER = "Prefabs/Effects/";
	private const string SKILLS_FOLDER = "Prefabs/Skills/";
	private const string GAME_HELPER_FOLDER = "Prefabs/GameHelper/";
	private const string UI_PREFABS_FOLDER = "Prefabs/UI/";
	private const string AUDIO_PREFABS_FOLDER = "Prefabs/Audio/";
	public const string UI_LOCALIZED_TEXTURES = "UI/Localized/Textures/";
	private const string UI_ATLASES_FOLDER = "UI/Atlases/";
	private const string UI_FONTS_FOLDER = "UI/Fonts/";
	private const string UI_TUTORIAL_TEXTURES = "UI/Textures/Tutorial/";
	
	// Prefabs
	private static Dictionary<ConstructionTypes, GameObject> constructionPrefabsDictionary;
	private static Dictionary<TowerTypes, GameObject> towerPrefabsDictionary;
	private static Dictionary<ProjectileTypes, GameObject> projectilePrefabsDictionary;
	private static Dictionary<MobTypes, GameObject> mobPrefabsDictionary;
	private static Dictionary<EffectTypes, GameObject> effectPrefabsDictionary;
	private static Dictionary<SkillTypes, GameObject> skillPrefabsDictionary;
	private static Dictionary<GameHelperTypes, GameObject> gameHelperPrefabsDictionary;
	private static Dictionary<string, GameObject> uiPrefabsDictionary;
	
	private static GameObject audioController;
	
	/// <summary>
	/// Nulls every cache, and the next getter call rebuilds its cache and loads again.
	/// </summary>
	public static void ClearAll()
	{
		constructionPrefabsDictionary = null;
		towerPrefabsDictionary = null;
		projectilePrefabsDictionary = null;
		mobPrefabsDictionary = null;
		effectPrefabsDictionary = null;
		skillPrefabsDictionary = null;
		gameHelperPrefabsDictionary = null;
		uiPrefabsDictionary = null;
		audioController = null;
	}
	
	public static GameObject GetConstructionPrefab(ConstructionTypes aType)
	{
		// Enum keys become file names by their name, so ConstructionTypes.Sealing loads
		// Prefabs/Constructions/Sealing.
		return Get(ref constructionPrefabsDictionary, CONSTRUCTIONS_FOLDER, aType);
	}
	
	public static GameObject GetTowerPrefab(TowerTypes aType)
	{
		return Get(ref towerPrefabsDictionary, TOWERS_FOLDER, aType);
	}
	
	public static GameObject GetProjectilePrefab(ProjectileTypes aType)
	{
		return Get(ref projectilePrefabsDictionary, PROJECTILES_FOLDER, aType);
	}
	
	public static GameObject GetMobPrefab(MobTypes aType)
	{
		return Get(ref mobPrefabsDictionary, MOBS_FOLDER, aType);
	}
	
	public static GameObject GetEffectPrefab(EffectTypes aType)
	{
		return Get(ref effectPrefabsDictionary, EFFECTS_FOLDER, aType);
	}
	
	public static GameObject GetSkillPrefab(SkillTypes aType)
	{
		return Get(ref skillPrefabsDictionary, SKILLS_FOLDER, aType);
	}
	
	public static GameObject GetGameHelperPrefab(GameHelperTypes aType)
	{
		return Get(ref gameHelperPrefabsDictionary, GAME_HELPER_FOLDER, aType);
	}
	
	public static GameObject GetUIPrefab(string aName)
	{
		// UI prefabs are keyed by the plain name, so a name X loads Prefabs/UI/X.
		return Get(ref uiPrefabsDictionary, UI_PREFABS_FOLDER, aName);
	}
	
	/// <summary>
	/// The prefab named after the key in the folder, loaded once and then kept.
	/// </summary>
	private static GameObject Get<T>(ref Dictionary<T, GameObject> aDictionary, string aFolder, T aKey)
	{
		// The cache is passed by ref, so a cache made here is stored in the static field.
		if (aDictionary == null)
		{
			aDictionary = new Dictionary<T, GameObject>();
		}
		GameObject _prefab;
		// A missing asset is cached too: Resources.Load returns null, the null is stored, and
		// later calls return null without loading again.
		if (!aDictionary.TryGetValue(aKey, out _prefab))
		{
			// Resources.Load takes a path relative to a Resources folder, without the file
			// extension.
			_prefab = (GameObject)Resources.Load(aFolder + aKey);
			aDictionary[aKey] = _prefab;
		}
		return _prefab;
	}
}
