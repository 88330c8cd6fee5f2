namespace Lanneren.Mobarena
{
	/// <summary>
	/// Skill that hurts mobs in a radius.
	/// </summary>
	public abstract class DamageSkill : Skill
	{
	}
}
