using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-game log kept in memory and saved to a file.
/// </summary>
public static class XTDDebug
{
	public delegate void Callback(string aText);
	private static readonly string LOG_FILE_NAME = "Log.txt";
	/// <summary>
	/// Only the most recent MAX_LINES lines are kept.
	/// </summary>
	public static readonly int MAX_LINES = 50;
	private static List<string> linesList = new List<string>();

	private static bool enabled = true;
	/// <summary>
	/// When set, messages also go to the Unity console.
	/// </summary>
	private static bool duplicateInUnityDebug = false;
	
	public static bool Enabled
	{
		set {}
	}
	
	public static bool DuplicateInUnityDebug
	{
		set {}
	}

	/// <summary>
	/// Raised for each logged line, for on-screen display.
	/// </summary>
	public static event Callback onLog;

	public static void Log(string aText)
	{
	}
	
	public static void LogSystem(string aText)
	{
	}
	
	public static void LogWarning(string aText)
	{
	}
	
	public static void LogException(Exception anException)
	{
	}
	
	public static void LogError(string aText)
	{
	}
	
	/// <summary>
	/// Writes the kept lines to the log file.
	/// </summary>
	public static void SaveLog()
	{
	}

	/// <summary>
	/// Adds a line and drops the oldest one once over the limit.
	/// </summary>
	private static void AddLine(string text)
	{
	}
}
