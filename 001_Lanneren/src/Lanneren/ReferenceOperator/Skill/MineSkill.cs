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
		/// Both start null; a mine exists only once one has been assigned.
		/// </summary>
		private MineAttributes mineAttributes = null;
		private Mine mine = null;
		
		/// <summary>
		/// Leaves the attributes and any placed mine as they are.
		/// </summary>
		public override void Reset() {

		}
		
		/// <summary>
		/// Ignores aCurrentPosition, so moving has no effect on this skill.
		/// </summary>
		public override void OnMove(Vector2 aCurrentPosition) {
		}
		
		public override void OnActive(bool isActive) {

		}
		
		protected override void Perform()
		{
			
		}
	}
}
