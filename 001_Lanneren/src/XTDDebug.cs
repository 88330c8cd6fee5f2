/*
 * In-game log that keeps the last MAX_LINES lines in memory, each tagged by its level, and can
 * write them to a text file in the persistent data folder. Every log method does nothing while
 * disabled; otherwise it adds its tagged line, may echo the untagged text to Unity's console, and
 * passes the tagged line to onLog listeners.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class XTDDebug
{
	public delegate void Callback(string aText);
	private static readonly string LOG_FILE_NAME = "Log.txt";
	public static readonly int MAX_LINES = 50;
	private static List<string> linesList = new List<string>();

	private static bool enabled = true;
	/// <summary>
	/// When set, each logged text is also sent to the matching Debug method.
	/// </summary>
	private static bool duplicateInUnityDebug = false;
	
	public static bool Enabled
	{
		set { enabled = value; }
	}
	
	public static bool DuplicateInUnityDebug
	{
		set { duplicateInUnityDebug = value; }
	}

	public static event Callback onLog;

	public static void Log(string aText)
	{
		if (enabled)
		{
			AddLine("[Log] " + aText);
			if (duplicateInUnityDebug)
			{
				Debug.Log(aText);
			}
		}
	}
	
	public static void LogSystem(string aText)
	{
		if (enabled)
		{
			AddLine("[System] " + aText);
			if (duplicateInUnityDebug)
			{
				Debug.Log(aText);
			}
		}
	}
	
	public static void LogWarning(string aText)
	{
		if (enabled)
		{
			AddLine("[Warning] " + aText);
			if (duplicateInUnityDebug)
			{
				Debug.LogWarning(aText);
			}
		}
	}
	
	public static void LogException(Exception anException)
	{
		if (enabled)
		{
			AddLine("[Exception] " + anException);
			if (duplicateInUnityDebug)
			{
				Debug.LogException(anException);
			}
		}
	}
	
	public static void LogError(string aText)
	{
		if (enabled)
		{
			AddLine("[Error] " + aText);
			if (duplicateInUnityDebug)
			{
				Debug.LogError(aText);
			}
		}
	}
	
	public static void SaveLog()
	{
		// Overwrites the file each time with the lines held at that moment.
		File.WriteAllLines(Path.Combine(Application.persistentDataPath, LOG_FILE_NAME), linesList.ToArray());
	}

	private static void AddLine(string aText)
	{
		linesList.Add(aText);
		// The list grows by one per call, so dropping one line is enough: the 51st line pushes out
		// the first.
		if (linesList.Count > MAX_LINES)
		{
			linesList.RemoveAt(0);
		}
		if (onLog != null)
		{
			onLog(aText);
		}
	}
}
