namespace Lanneren.Mobarena
{
	/// <summary>
	/// Figures of the flame strike.
	/// </summary>
	public class FlameStrikeAttributes
	{
	}
}
