using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads game actions from XML and dispatches events to the actions registered for each event type.
/// </summary>
public static class GameEventManager
{
	/// <summary>
	/// Actions are loaded from this folder and file name.
	/// </summary>
	private static readonly string GAME_ACTIONS_FOLDER = "/GameActions/";
	private static readonly string GAME_ACTIONS_FILE_NAME = "GameActions.xml";
	/// <summary>
	/// All actions keyed by name; action key lists in other actions refer to these keys.
	/// </summary>
	public static Dictionary<string, GameAction> gameActionsDictionary;
	/// <summary>
	/// Actions grouped by the event type that triggers them.
	/// </summary>
	private static Dictionary<GameEventTypes, List<GameAction>> eventsDictionary;
	
	public delegate void Callback(GameEvent aGameEvent);
	
	/// <summary>
	/// While set, events are not dispatched.
	/// </summary>
	private static bool disable = false;
	
	public static bool Disable
	{
		set {}
	}
	
	/// <summary>
	/// Raised for every notified event; subscribers must unsubscribe before they are destroyed.
	/// </summary>
	public static event Callback onNotify;

	public static void LoadActions()
	{
	}
	
	/// <summary>
	/// Must run after LoadActions, since it groups the loaded actions by event type.
	/// </summary>
	public static void RegisterActionsByEvents()
	{
	}
	
	public static void Notify(GameEvent aGameEvent)
	{
	}
	
	public static void AddAction(GameAction aGameAction)
	{
	}
	
	public static void RemoveAction(string aKey)
	{
	}
	
	/// <summary>
	/// Blocking keeps an action registered but stops it from firing until it is unblocked.
	/// </summary>
	public static void BlockAction(string aKey)
	{
	}
	
	/// <summary>
	/// Blocks the action only for the given event type.
	/// </summary>
	public static void BlockAction(GameEventTypes aGameEventType, string aKey)
	{
	}
	
	public static void UnblockAction(string aKey)
	{
	}
	
	public static void UnblockAction(GameEventTypes aGameEventType, string aKey)
	{
	}
	
	private static void RegisterAction(GameAction aGameAction)
	{
	}
	
	/// <summary>
	/// Fallback actions used when none are loaded.
	/// </summary>
	private static void CreateDefaultActions()
	{
	}
}
