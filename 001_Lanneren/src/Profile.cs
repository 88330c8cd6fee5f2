/// <summary>
/// Progress of one save slot.
/// </summary>
[SerializeAll]
public class Profile
{
}
