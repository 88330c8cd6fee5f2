namespace Lanneren.Mobarena
{
	/// <summary>
	/// A placed mine.
	/// </summary>
	public class Mine : BaseSkill
	{
	}
}
