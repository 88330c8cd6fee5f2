using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps one stack of inactive instances per type for each kind of pooled object.
/// </summary>
public class PoolManager : MonoSingleton<PoolManager>
{
	/// <summary>
	/// Message logged when the singleton is missing from the scene.
	/// </summary>
	private const string NO_POOL_MANAGER_MSG = "PoolManager not exists! Please, add an empty object and attach to it a PoolManager script component.";
	
	/// <summary>
	/// Parents that keep pooled objects grouped in the hierarchy.
	/// </summary>
	public Transform projectilesParent;
	public Transform mobsParent;
	public Transform effectsParent;
	public Transform skillsParent;
	public Transform helpersParent;
	public Transform towersParent;
	
	/// <summary>
	/// Stacks give last-in, first-out reuse of despawned objects.
	/// </summary>
	Dictionary<ProjectileTypes, Stack<Projectile>> projectilePoolsDictionary;
	Dictionary<MobTypes, Stack<Mob>> mobPoolsDictionary;
	Dictionary<EffectTypes, Stack<Effect>> effectPoolsDictionary;
	Dictionary<SkillTypes, Stack<BaseSkill>> skillPoolsDictionary;
	Dictionary<GameHelperTypes, Stack<GameHelper>> helpersPoolsDictionary;
	Dictionary<TowerTypes, Stack<BaseTower>> towerPoolsDictionary;

	/// <summary>
	/// Despawn returns the object to its pool instead of destroying it.
	/// </summary>
	public static void Despawn(Projectile aProjectile)
	{
	}
	
	public static void Despawn(Mob aMob)
	{
	}
	
	public static void Despawn(Effect anEffect)
	{
	}
	
	public static void Despawn(BaseSkill aBaseSkill)
	{
	}
	
	/// <summary>
	/// Despawned helpers are meant to have been reset before they are shown again.
	/// </summary>
	public static void Despawn(GameHelper aGameHelper)
	{
	}
	
	public static void Despawn(BaseTower aBaseTower)
	{
	}
	
	/// <summary>
	/// Creates the stack for a type the first time it is needed.
	/// </summary>
	private static void AddPool(ProjectileTypes aProjectileType)
	{
	}
	
	private static void AddPool(MobTypes aMobType)
	{
	}
	
	private static void AddPool(EffectTypes anEffectType)
	{
	}
	
	private static void AddPool(SkillTypes aSkillType)
	{
	}
	
	private static void AddPool(GameHelperTypes aGameHelperType)
	{
	}
	
	private static void AddPool(TowerTypes aTowerType)
	{
	}
	
	/// <summary>
	/// Singleton setup that prepares the pool dictionaries.
	/// </summary>
	protected override void Init()
	{
	}
}
