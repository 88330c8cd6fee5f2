/// <summary>
/// Player options that MainSettings stores in its settings file and loads from it.
/// </summary>
[SerializeAll]
public class Settings
{
	public string language;
	public bool hasMusic;
	public bool hasSound;
	public int qualityLevel;
	public bool adFree;
}
