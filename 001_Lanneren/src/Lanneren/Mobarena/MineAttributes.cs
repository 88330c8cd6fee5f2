namespace Lanneren.Mobarena
{
	/// <summary>
	/// Figures of the mine.
	/// </summary>
	public class MineAttributes
	{
	}
}
