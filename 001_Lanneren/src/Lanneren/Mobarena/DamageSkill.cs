using System.Collections.Generic;
using UnityEngine;

namespace Lanneren.Mobarena
{
	/// <summary>
	/// Skill that hurts mobs in a radius: aimed at the ground with its range shown.
	/// </summary>
	public abstract class DamageSkill : Skill
	{
		// Range shown while aiming
		private SkillRange skillRange;
		
		// Whether the touch has aimed at the ground
		private bool isAimed;
		
		// Ground point aimed at
		protected Vector3 target;
		
		public abstract float Radius { get; }
		
		/// <summary>
		/// Upgrade attributes of the levels bought for this skill, level 1 up.
		/// </summary>
		protected IEnumerable<SkillUpgradeAttribute> BoughtUpgrades
		{
			get
			{
				int _level;
				Profile.Current.skillUpgrades.TryGetValue(skillType, out _level);
				for (int i = 1; i <= _level; ++i)
				{
					foreach (SkillUpgradeAttribute _attribute in UpgradeManager.GetSkillUpgrades(skillType)[i].attributes)
					{
						yield return _attribute;
					}
				}
			}
		}
		
		/// <summary>
		/// A figure changed by an upgrade attribute.
		/// </summary>
		public static float Upgrade(float aValue, UpgradeAttribute anAttribute)
		{
			switch (anAttribute.action)
			{
				case UpgradeActionTypes.Increase:
					return aValue + anAttribute.value;
				case UpgradeActionTypes.Reduce:
					return aValue - anAttribute.value;
			}
			return anAttribute.value;
		}
		
		/// <summary>
		/// Damages every mob within aRadius of aPosition and returns them.
		/// </summary>
		public static List<Mob> DoDamage(Vector3 aPosition, float aRadius, float aDamage)
		{
			List<Mob> _mobs = new List<Mob>();
			foreach (Collider _collider in Physics.OverlapSphere(aPosition, aRadius, 1 << 10))
			{
				Mob _mob = _collider.GetComponent<Mob>();
				_mob.DoDamage(aDamage, DamageTypes.Magic);
				_mobs.Add(_mob);
			}
			return _mobs;
		}
		
		/// <summary>
		/// Press shows the range; release performs the aimed skill or discards it.
		/// </summary>
		public override void OnActive(bool isActive)
		{
			if (isActive)
			{
				skillRange = (SkillRange)PoolManager.Spawn(GameHelperTypes.SkillRange);
				skillRange.Radius = Radius;
			}
			else
			{
				if (isAimed)
				{
					Perform();
				}
				else
				{
					onDiscard();
				}
				Reset();
			}
			base.OnActive(isActive);
		}
		
		/// <summary>
		/// The touch aims at the ground point under it (camera looking down at the ground).
		/// </summary>
		public override void OnMove(Vector2 aCurrentPosition)
		{
			Camera _camera = Camera.main;
			target = _camera.ScreenToWorldPoint(new Vector3(aCurrentPosition.x, aCurrentPosition.y, _camera.transform.position.y));
			skillRange.transform.position = target;
			isAimed = true;
		}
		
		public override void Reset()
		{
			PoolManager.Despawn(skillRange);
			isAimed = false;
		}
	}
}
