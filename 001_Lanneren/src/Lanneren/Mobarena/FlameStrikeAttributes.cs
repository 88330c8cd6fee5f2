/*
 * Holds the flame strike's radius, damage, afterburn and cooldown, starting at fixed figures that
 * Upgrade changes one attribute at a time.
 */
namespace Lanneren.Mobarena
{
	/// <summary>
	/// Figures of the flame strike.
	/// </summary>
	public class FlameStrikeAttributes
	{
		public float radius = 3f;
		public float damage = 40f;
		// Burning of the struck mobs afterwards
		public float additionalDamagePerSecond = 5f;
		public float additionalDamageDuration = 3f;
		public float cooldown = 20f;
		
		/// <summary>
		/// Each attribute rewrites one field through DamageSkill.Upgrade: Increase adds, Reduce
		/// subtracts, any other action sets the value outright; a Reduce of 5 takes cooldown 20 to
		/// 15. Types with no field here are ignored.
		/// </summary>
		public void Upgrade(SkillUpgradeAttribute anAttribute)
		{
			switch (anAttribute.type)
			{
				case SkillUpgradeAttributeTypes.Radius:
					radius = DamageSkill.Upgrade(radius, anAttribute);
					break;
				case SkillUpgradeAttributeTypes.Damage:
					damage = DamageSkill.Upgrade(damage, anAttribute);
					break;
				case SkillUpgradeAttributeTypes.AdditionalDamagePerSecond:
					additionalDamagePerSecond = DamageSkill.Upgrade(additionalDamagePerSecond, anAttribute);
					break;
				case SkillUpgradeAttributeTypes.AdditionalDamageDuration:
					additionalDamageDuration = DamageSkill.Upgrade(additionalDamageDuration, anAttribute);
					break;
				case SkillUpgradeAttributeTypes.Cooldown:
					cooldown = DamageSkill.Upgrade(cooldown, anAttribute);
					break;
			}
		}
	}
}
