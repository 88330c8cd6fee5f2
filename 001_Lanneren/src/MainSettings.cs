/*
 * Keeps player settings in a Settings object that is loaded lazily from a binary file in the
 * persistent data folder and written back on each real change. Each property reads through
 * Current, which loads on first use, and writes through Change, which saves only when the value
 * differs. Loading also applies the stored quality level and the interface sound volume.
 * ChartBoostInit passes the stored app id and signature to Chartboost.
 */
using System.IO;
using CSObjectSerialization;
using UnityEngine;

public static class MainSettings
{
	private static readonly string SETTINGS_FILE_NAME = "Settings.ser";
	private static Settings settings;
	/// <summary>
	/// Set after the first load, so later calls keep the settings held in memory.
	/// </summary>
	private static bool isLoaded = false;
	/// <summary>
	/// Set by Change and cleared by Save, which writes only while it is set.
	/// </summary>
	private static bool isChanged = false;
	private static string appIDIos = "YOUR_CHARTBOOST_APP_ID";
	private static string appSignatureIos = "YOUR_CHARTBOOST_APP_SIGNATURE";
	
	public static string Language
	{
		get { return Current.language; }
		set { Change(ref Current.language, value); }
	}
	
	public static bool Music
	{
		get { return Current.hasMusic; }
		set { Change(ref Current.hasMusic, value); }
	}

	public static bool Sound
	{
		get { return Current.hasSound; }
		// Sound also sets the NGUI volume, even when the value did not change.
		set { Change(ref Current.hasSound, value); NGUITools.soundVolume = value ? 1f : 0f; }
	}
	
	public static int QualityLevel
	{
		get { return Current.qualityLevel; }
		set { Change(ref Current.qualityLevel, value); }
	}
	
	public static bool AdFree
	{
		get { return Current.adFree; }
		set { Change(ref Current.adFree, value); }
	}
	
	public static void Load()
	{
		if (isLoaded)
		{
			return;
		}
		string path = FilePath;
		// Defaults for a first run: English, music and sound on, and the quality level already in
		// use.
		settings = File.Exists(path) ? ObjectSerializer.Deserialize<Settings>(File.ReadAllBytes(path))
			: new Settings { language = "English", hasMusic = true, hasSound = true, qualityLevel = QualitySettings.GetQualityLevel() };
		QualitySettings.SetQualityLevel(settings.qualityLevel);
		// Interface sounds follow the sound setting
		NGUITools.soundVolume = settings.hasSound ? 1f : 0f;
		isLoaded = true;
	}
	
	public static void Save()
	{
		if (!isChanged)
		{
			return;
		}
		File.WriteAllBytes(FilePath, ObjectSerializer.Serialize(settings));
		isChanged = false;
	}
	
	public static void ChartBoostInit()
	{
		Chartboost.init(appIDIos, appSignatureIos);
	}
	
	private static string FilePath
	{
		get { return Path.Combine(Application.persistentDataPath, SETTINGS_FILE_NAME); }
	}
	
	/// <summary>
	/// Loaded settings.
	/// </summary>
	private static Settings Current
	{
		get
		{
			Load();
			return settings;
		}
	}
	
	/// <summary>
	/// Sets a value and saves the file if the value differs.
	/// </summary>
	private static void Change<T>(ref T aField, T aValue)
	{
		// The static object.Equals compares the values, so assigning the same value neither marks
		// nor saves anything.
		if (!Equals(aField, aValue))
		{
			aField = aValue;
			isChanged = true;
			Save();
		}
	}
}
