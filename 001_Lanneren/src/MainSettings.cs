using CSObjectSerialization;

/// <summary>
/// Static access to the player settings, kept in a serialized file and loaded on demand.
/// </summary>
public static class MainSettings
{
	private static readonly string SETTINGS_FILE_NAME = "Settings.ser";
	private static Settings settings;
	/// <summary>
	/// Values are read from the file only once.
	/// </summary>
	private static bool isLoaded = false;
	/// <summary>
	/// Save only writes the file when a setter has marked a change.
	/// </summary>
	private static bool isChanged = false;
	private static string appIDIos = "YOUR_CHARTBOOST_APP_ID";
	private static string appSignatureIos = "YOUR_CHARTBOOST_APP_SIGNATURE";
	
	public static string Language
	{
		set {}
	}
	
	public static bool Music
	{
		set {}
	}

	public static bool Sound
	{
		set {}
	}
	
	/// <summary>
	/// Quality level setting.
	/// </summary>
	public static int QualityLevel
	{
		set {}
	}
	
	public static bool AdFree
	{
		set {}
	}
	
	public static void Load()
	{
	}
	
	public static void Save()
	{
	}
	
	public static void ChartBoostInit()
	{
	}
}
