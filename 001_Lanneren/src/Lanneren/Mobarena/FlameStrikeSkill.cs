using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Lanneren.Mobarena
{
	/// <summary>
	/// FlameStrikeSkill. All attributes of this class can be changed in Inspector (and saved via Prefabs).
	/// </summary>
	public class FlameStrikeSkill: DamageSkill
	{	
		/// <summary>
		/// Assigned in Awake, with the bought upgrades applied.
		/// </summary>
		private FlameStrikeAttributes flameStrikeAttributes = null;
		
		public override float Cooldown
		{
			get { return flameStrikeAttributes.cooldown; }
		}
		
		public override float Radius
		{
			get { return flameStrikeAttributes.radius; }
		}
		
		/// <summary>
		/// Strikes every mob in the radius; they burn for a while afterwards.
		/// </summary>
		protected override void Perform() {
			base.Perform();
			PoolManager.Spawn(EffectTypes.FlameSplash).transform.position = target;
			PoolManager.Spawn(EffectTypes.FlameGround).transform.position = target;
			StartCoroutine(Burn(DoDamage(target, flameStrikeAttributes.radius, flameStrikeAttributes.damage)));
			GameEventManager.Notify(new SkillEvent(SkillEvent.ActionTypes.PerformEnd, skillType));
		}
		
		private IEnumerator Burn(List<Mob> aMobs) {
			// A mob despawned since the strike (dead, or reused by a new spawn) burns no more
			List<int> _despawns = aMobs.ConvertAll(_mob => _mob.despawnCount);
			for (float _time = 0f; _time < flameStrikeAttributes.additionalDamageDuration; _time += Time.deltaTime) {
				yield return null;
				for (int i = 0; i < aMobs.Count; ++i) {
					if (aMobs[i].despawnCount == _despawns[i]) {
						aMobs[i].DoDamage(flameStrikeAttributes.additionalDamagePerSecond * Time.deltaTime, DamageTypes.Magic);
					}
				}
			}
		}
		
		private void Awake() {
			flameStrikeAttributes = new FlameStrikeAttributes();
			foreach (SkillUpgradeAttribute _attribute in BoughtUpgrades) {
				flameStrikeAttributes.Upgrade(_attribute);
			}
		}
	}
}
