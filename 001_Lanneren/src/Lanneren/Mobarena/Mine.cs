using UnityEngine;

namespace Lanneren.Mobarena
{
	/// <summary>
	/// A placed mine: explodes when a mob comes within its radius, damaging the mobs there.
	/// </summary>
	public class Mine : BaseSkill
	{
		public MineAttributes mineAttributes;
		
		private void Update()
		{
			if (DamageSkill.DoDamage(transform.position, mineAttributes.radius, mineAttributes.damage).Count > 0)
			{
				PoolManager.Spawn(EffectTypes.MineExplosion).transform.position = transform.position;
				GameEventManager.Notify(new SkillEvent(SkillEvent.ActionTypes.PerformEnd, skillType));
				PoolManager.Despawn(this);
			}
		}
	}
}
