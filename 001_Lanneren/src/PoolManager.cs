/*
 * Recycles game objects for projectiles, mobs, effects, skills, helpers and towers, keeping one
 * stack per kind and type. Despawn deactivates an object and pushes it onto the stack for its
 * type, making the stack on first use; Spawn pops and reactivates one, or else instantiates the
 * type's prefab from ResourcesManager under that kind's parent. All access goes through the
 * singleton Instance, and the dictionaries exist only after Init has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoolManager : MonoSingleton<PoolManager>
{
	private const string NO_POOL_MANAGER_MSG = "PoolManager not exists! Please, add an empty object and attach to it a PoolManager script component.";
	
	/// <summary>
	/// Parents for newly instantiated objects of each kind; a reused object keeps whatever parent
	/// it had.
	/// </summary>
	public Transform projectilesParent;
	public Transform mobsParent;
	public Transform effectsParent;
	public Transform skillsParent;
	public Transform helpersParent;
	public Transform towersParent;
	
	/// <summary>
	/// Stacks of inactive objects keyed by each kind's type enum, where a key appears on the first
	/// despawn of that type.
	/// </summary>
	Dictionary<ProjectileTypes, Stack<Projectile>> projectilePoolsDictionary;
	Dictionary<MobTypes, Stack<Mob>> mobPoolsDictionary;
	Dictionary<EffectTypes, Stack<Effect>> effectPoolsDictionary;
	Dictionary<SkillTypes, Stack<BaseSkill>> skillPoolsDictionary;
	Dictionary<GameHelperTypes, Stack<GameHelper>> helpersPoolsDictionary;
	Dictionary<TowerTypes, Stack<BaseTower>> towerPoolsDictionary;

	/// <summary>
	/// An object must be despawned once per spawn, since a second call pushes it again and two
	/// later spawns would then get the same object.
	/// </summary>
	public static void Despawn(Projectile aProjectile)
	{
		// Only Despawn makes a stack; Spawn just reads the stacks.
		if (!Instance.projectilePoolsDictionary.ContainsKey(aProjectile.projectileType))
		{
			AddPool(aProjectile.projectileType);
		}
		Push(Instance.projectilePoolsDictionary[aProjectile.projectileType], aProjectile);
	}
	
	public static void Despawn(Mob aMob)
	{
		if (!Instance.mobPoolsDictionary.ContainsKey(aMob.mobType))
		{
			AddPool(aMob.mobType);
		}
		Push(Instance.mobPoolsDictionary[aMob.mobType], aMob);
	}
	
	public static void Despawn(Effect anEffect)
	{
		if (!Instance.effectPoolsDictionary.ContainsKey(anEffect.effectType))
		{
			AddPool(anEffect.effectType);
		}
		Push(Instance.effectPoolsDictionary[anEffect.effectType], anEffect);
	}
	
	public static void Despawn(BaseSkill aBaseSkill)
	{
		if (!Instance.skillPoolsDictionary.ContainsKey(aBaseSkill.skillType))
		{
			AddPool(aBaseSkill.skillType);
		}
		Push(Instance.skillPoolsDictionary[aBaseSkill.skillType], aBaseSkill);
	}
	
	/// <summary>
	/// Helpers are keyed by their Type property rather than by a field.
	/// </summary>
	public static void Despawn(GameHelper aGameHelper)
	{
		if (!Instance.helpersPoolsDictionary.ContainsKey(aGameHelper.Type))
		{
			AddPool(aGameHelper.Type);
		}
		Push(Instance.helpersPoolsDictionary[aGameHelper.Type], aGameHelper);
	}
	
	public static void Despawn(BaseTower aBaseTower)
	{
		if (!Instance.towerPoolsDictionary.ContainsKey(aBaseTower.towerType))
		{
			AddPool(aBaseTower.towerType);
		}
		Push(Instance.towerPoolsDictionary[aBaseTower.towerType], aBaseTower);
	}
	
	/// <summary>
	/// Spawn takes an object of the type from its pool, or makes one from the prefab.
	/// </summary>
	public static Mob Spawn(MobTypes aMobType)
	{
		// The prefab is looked up even when a pooled mob is reused, because it is passed in before
		// Pop decides.
		return Pop(Instance.mobPoolsDictionary, aMobType, ResourcesManager.GetMobPrefab(aMobType), Instance.mobsParent);
	}
	
	public static Projectile Spawn(ProjectileTypes aProjectileType)
	{
		return Pop(Instance.projectilePoolsDictionary, aProjectileType, ResourcesManager.GetProjectilePrefab(aProjectileType), Instance.projectilesParent);
	}
	
	public static Effect Spawn(EffectTypes anEffectType)
	{
		return Pop(Instance.effectPoolsDictionary, anEffectType, ResourcesManager.GetEffectPrefab(anEffectType), Instance.effectsParent);
	}
	
	public static BaseSkill Spawn(SkillTypes aSkillType)
	{
		return Pop(Instance.skillPoolsDictionary, aSkillType, ResourcesManager.GetSkillPrefab(aSkillType), Instance.skillsParent);
	}
	
	public static GameHelper Spawn(GameHelperTypes aGameHelperType)
	{
		return Pop(Instance.helpersPoolsDictionary, aGameHelperType, ResourcesManager.GetGameHelperPrefab(aGameHelperType), Instance.helpersParent);
	}
	
	public static BaseTower Spawn(TowerTypes aTowerType)
	{
		return Pop(Instance.towerPoolsDictionary, aTowerType, ResourcesManager.GetTowerPrefab(aTowerType), Instance.towersParent);
	}
	
	private static void AddPool(ProjectileTypes aProjectileType)
	{
		Instance.projectilePoolsDictionary.Add(aProjectileType, new Stack<Projectile>());
	}
	
	private static void AddPool(MobTypes aMobType)
	{
		Instance.mobPoolsDictionary.Add(aMobType, new Stack<Mob>());
	}
	
	private static void AddPool(EffectTypes anEffectType)
	{
		Instance.effectPoolsDictionary.Add(anEffectType, new Stack<Effect>());
	}
	
	private static void AddPool(SkillTypes aSkillType)
	{
		Instance.skillPoolsDictionary.Add(aSkillType, new Stack<BaseSkill>());
	}
	
	private static void AddPool(GameHelperTypes aGameHelperType)
	{
		Instance.helpersPoolsDictionary.Add(aGameHelperType, new Stack<GameHelper>());
	}
	
	private static void AddPool(TowerTypes aTowerType)
	{
		Instance.towerPoolsDictionary.Add(aTowerType, new Stack<BaseTower>());
	}
	
	/// <summary>
	/// Deactivates the object and keeps it in the stack of its type.
	/// </summary>
	private static void Push<T>(Stack<T> aPool, T anObject) where T : Component
	{
		// SetActiveRecursively switches the object and all its children off, so pooled objects
		// stop updating and rendering.
		anObject.gameObject.SetActiveRecursively(false);
		aPool.Push(anObject);
	}
	
	/// <summary>
	/// An object from the stack of its type, or a new one from the prefab, active under the parent.
	/// </summary>
	private static T Pop<TKey, T>(Dictionary<TKey, Stack<T>> aPools, TKey aKey, GameObject aPrefab, Transform aParent) where T : Component
	{
		Stack<T> _pool;
		// A missing stack and an empty one both lead to a new instance; a stack gives back its
		// newest object first, so two despawned mobs come back in reverse order.
		if (aPools.TryGetValue(aKey, out _pool) && _pool.Count > 0)
		{
			T _object = _pool.Pop();
			// A reused object keeps the state it had when despawned, so callers must reset it, as
			// GameHelper.Init does through Reset.
			_object.gameObject.SetActiveRecursively(true);
			return _object;
		}
		// The new copy belongs to no stack until it is despawned.
		GameObject _new = (GameObject)Instantiate(aPrefab);
		_new.transform.parent = aParent;
		// GetComponent gives null when the prefab lacks a T component.
		return _new.GetComponent<T>();
	}
	
	/// <summary>
	/// Overrides the singleton base's Init; every Spawn and Despawn needs these dictionaries, so
	/// this must run before either.
	/// </summary>
	protected override void Init()
	{
		projectilePoolsDictionary = new Dictionary<ProjectileTypes, Stack<Projectile>>();
		mobPoolsDictionary = new Dictionary<MobTypes, Stack<Mob>>();
		effectPoolsDictionary = new Dictionary<EffectTypes, Stack<Effect>>();
		skillPoolsDictionary = new Dictionary<SkillTypes, Stack<BaseSkill>>();
		helpersPoolsDictionary = new Dictionary<GameHelperTypes, Stack<GameHelper>>();
		towerPoolsDictionary = new Dictionary<TowerTypes, Stack<BaseTower>>();
	}
}
