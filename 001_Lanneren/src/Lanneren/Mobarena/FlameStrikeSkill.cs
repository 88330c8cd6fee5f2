using UnityEngine;

namespace Lanneren.Mobarena
{
	/// <summary>
	/// FlameStrikeSkill. All attributes of this class can be changed in Inspector (and saved via Prefabs).
	/// </summary>
	public class FlameStrikeSkill: DamageSkill
	{	
		/// <summary>
		/// Starts null, so it must be assigned before any code reads it.
		/// </summary>
		private FlameStrikeAttributes flameStrikeAttributes = null;
		
		/// <summary>
		/// Does nothing for either value of isActive, so activation has no effect here.
		/// </summary>
		public override void OnActive(bool isActive) {
		}
		
		protected override void Perform() {
		}
	}
}
