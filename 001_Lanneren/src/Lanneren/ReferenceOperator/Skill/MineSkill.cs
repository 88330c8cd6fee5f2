using UnityEngine;
using Lanneren.Mobarena;
using Lanneren.ReferenceOperator.Skill;

namespace Lanneren.ReferenceOperator.Skill
{
	/// <summary>
	/// Skill that places a mine.
	/// </summary>
	public class MineSkill: DamageSkill
	{	
		/// <summary>
		/// The attributes are assigned in Awake; the mine is the one being aimed, unarmed until placed.
		/// </summary>
		private MineAttributes mineAttributes = null;
		private Mine mine = null;
		
		public override float Cooldown
		{
			get { return mineAttributes.cooldown; }
		}
		
		public override float Radius
		{
			get { return mineAttributes.radius; }
		}
		
		/// <summary>
		/// A mine that was not placed goes back to the pool.
		/// </summary>
		public override void Reset() {
			if (mine != null) {
				PoolManager.Despawn(mine);
				mine = null;
			}
			base.Reset();
		}
		
		/// <summary>
		/// The mine follows the touch.
		/// </summary>
		public override void OnMove(Vector2 aCurrentPosition) {
			base.OnMove(aCurrentPosition);
			mine.transform.position = target;
		}
		
		public override void OnActive(bool isActive) {
			if (isActive) {
				mine = (Mine)PoolManager.Spawn(SkillTypes.Mine);
				mine.enabled = false;
				mine.mineAttributes = mineAttributes;
			}
			base.OnActive(isActive);
		}
		
		/// <summary>
		/// Arms the mine where it was released.
		/// </summary>
		protected override void Perform()
		{
			base.Perform();
			mine.enabled = true;
			mine = null;
		}
		
		private void Awake() {
			mineAttributes = new MineAttributes();
			foreach (SkillUpgradeAttribute _attribute in BoughtUpgrades) {
				mineAttributes.Upgrade(_attribute);
			}
		}
	}
}
