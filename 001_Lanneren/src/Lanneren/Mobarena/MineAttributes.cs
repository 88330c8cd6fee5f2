/*
 * Holds the mine's radius, damage and cooldown, each changed by Upgrade through
 * DamageSkill.Upgrade.
 */
namespace Lanneren.Mobarena
{
	/// <summary>
	/// Figures of the mine.
	/// </summary>
	public class MineAttributes
	{
		public float radius = 1.5f;
		public float damage = 60f;
		public float cooldown = 15f;
		
		/// <summary>
		/// An Increase of 0.5 on Radius gives 2; attribute types other than these three leave the
		/// mine unchanged.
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
				case SkillUpgradeAttributeTypes.Cooldown:
					cooldown = DamageSkill.Upgrade(cooldown, anAttribute);
					break;
			}
		}
	}
}
