/// <summary>
/// Named by Location; holds nothing the game uses.
/// </summary>
public class TouchController
{
}
