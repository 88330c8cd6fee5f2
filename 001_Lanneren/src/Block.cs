/// <summary>
/// Named by the editor tools; holds nothing the game uses.
/// </summary>
public class Block
{
}
