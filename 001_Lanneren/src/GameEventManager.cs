/*
 * Loads game actions from an XML resource and runs them when matching game events are notified.
 * LoadActions fills gameActionsDictionary by key, building each action and its nested objects by
 * reflection in Read, then RegisterActionsByEvents indexes the actions by their event type in
 * eventsDictionary. Notify first hands the event to onNotify listeners, then performs each
 * unblocked action of that event type whose level index fits and whose event equals the notified
 * one. Actions can be added, removed, blocked and unblocked by key at run time, and the two
 * dictionaries stay in step only when changes go through these methods.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

public static class GameEventManager
{
	private static readonly string GAME_ACTIONS_FOLDER = "/GameActions/";
	private static readonly string GAME_ACTIONS_FILE_NAME = "GameActions.xml";
	/// <summary>
	/// Every loaded or added action, by its key.
	/// </summary>
	public static Dictionary<string, GameAction> gameActionsDictionary = new Dictionary<string, GameAction>();
	/// <summary>
	/// Only actions that have an event, grouped by that event's type for Notify.
	/// </summary>
	private static Dictionary<GameEventTypes, List<GameAction>> eventsDictionary = new Dictionary<GameEventTypes, List<GameAction>>();
	
	public delegate void Callback(GameEvent aGameEvent);
	
	private static bool disable = false;
	
	public static bool Disable
	{
		set { disable = value; }
	}
	
	public static event Callback onNotify;

	/// <summary>
	/// An element per action, named after its class: attributes set its fields (key lists comma-separated),
	/// child elements named after a field its objects (an event's class in the attribute type).
	/// </summary>
	public static void LoadActions()
	{
		TextAsset _file = Resources.Load<TextAsset>(GAME_ACTIONS_FOLDER + GAME_ACTIONS_FILE_NAME);
		if (_file == null)
		{
			CreateDefaultActions();
		}
		else
		{
			// Rebuilt from scratch, so a reload neither keeps old actions nor fails on their keys.
			gameActionsDictionary = new Dictionary<string, GameAction>();
			XmlDocument _document = new XmlDocument();
			_document.LoadXml(_file.text);
			foreach (XmlNode _node in _document.DocumentElement.SelectNodes("*"))
			{
				// Each child element names the action class to build, and Read fills its fields
				// from that element.
				GameAction _action = (GameAction)Read(_node, Type.GetType(_node.Name));
				// Dictionary.Add throws on a repeated key, so every action key in the file must be
				// unique.
				gameActionsDictionary.Add(_action.key, _action);
			}
		}
		// Runs on both paths, so eventsDictionary always matches the loaded actions.
		RegisterActionsByEvents();
	}
	
	/// <summary>
	/// Builds an object of the given type with its parameterless constructor, sets the public
	/// fields named by the node's attributes, then recurses into child elements for object-valued
	/// fields.
	/// </summary>
	private static object Read(XmlNode aNode, Type aType)
	{
		object _object = Activator.CreateInstance(aType);
		foreach (XmlAttribute _attribute in aNode.Attributes)
		{
			FieldInfo _field = aType.GetField(_attribute.Name);
			// Attributes that name no public field are ignored.
			if (_field != null)
			{
				Type _type = _field.FieldType;
				// Enums are parsed by name, List<string> fields are split on commas with no
				// trimming ("a, b" gives "a" and " b"), and everything else is converted with the
				// invariant culture, so decimals need a point.
				_field.SetValue(_object, _type.IsEnum ? Enum.Parse(_type, _attribute.Value) : _type == typeof(List<string>)
					? new List<string>(_attribute.Value.Split(',')) : Convert.ChangeType(_attribute.Value, _type, CultureInfo.InvariantCulture));
			}
		}
		foreach (XmlNode _child in aNode.SelectNodes("*"))
		{
			// Unlike an attribute, a child element must name a public field of the type, or _field
			// is null here.
			FieldInfo _field = aType.GetField(_child.Name);
			XmlAttribute _typeAttribute = _child.Attributes["type"];
			// Without a type attribute the field's declared type is built, which then has to be
			// concrete.
			_field.SetValue(_object, Read(_child, _typeAttribute == null ? _field.FieldType : Type.GetType(_typeAttribute.Value)));
		}
		return _object;
	}
	
	public static void RegisterActionsByEvents()
	{
		// Started fresh, so a second call does not register actions twice.
		eventsDictionary = new Dictionary<GameEventTypes, List<GameAction>>();
		foreach (GameAction _action in gameActionsDictionary.Values)
		{
			RegisterAction(_action);
		}
	}
	
	public static void Notify(GameEvent aGameEvent)
	{
		// While disabled, neither listeners nor actions see the event.
		if (disable)
		{
			return;
		}
		if (onNotify != null)
		{
			// Listeners such as GameHelper.OnNotify hear every event, whether or not any action
			// matches it.
			onNotify(aGameEvent);
		}
		List<GameAction> _actions;
		// Only the actions registered under the event's own type are checked.
		if (eventsDictionary.TryGetValue(aGameEvent.Type, out _actions))
		{
			// A copy: an action may add or remove actions
			foreach (GameAction _action in _actions.ToArray())
			{
				// A levelIdx of 0 lets an action run on every level, any other value only on that
				// level; Equals compares content too, so an action waiting on a WaveEvent for wave
				// 3 ignores wave 2.
				if (!_action.isBlocked && (_action.levelIdx == 0 || _action.levelIdx == Constants.levelIdx) && _action.gameEvent.Equals(aGameEvent))
				{
					_action.Perform();
				}
			}
		}
	}
	
	public static void AddAction(GameAction aGameAction)
	{
		// Throws if the key is already taken; the action is also indexed by its event so that
		// Notify can reach it.
		gameActionsDictionary.Add(aGameAction.key, aGameAction);
		RegisterAction(aGameAction);
	}
	
	public static void RemoveAction(string aKey)
	{
		// The key must exist, since the indexer throws on a missing key; the action is dropped
		// from every event list before it leaves the dictionary.
		foreach (List<GameAction> _actions in eventsDictionary.Values)
		{
			_actions.Remove(gameActionsDictionary[aKey]);
		}
		gameActionsDictionary.Remove(aKey);
	}
	
	public static void BlockAction(string aKey)
	{
		// A blocked action stays registered, and Notify skips it until it is unblocked.
		gameActionsDictionary[aKey].isBlocked = true;
	}
	
	public static void BlockAction(GameEventTypes aGameEventType, string aKey)
	{
		// This overload searches only the list for that event type, so the action must be
		// registered there.
		eventsDictionary[aGameEventType].Find(_action => _action.key == aKey).isBlocked = true;
	}
	
	public static void UnblockAction(string aKey)
	{
		gameActionsDictionary[aKey].isBlocked = false;
	}
	
	public static void UnblockAction(GameEventTypes aGameEventType, string aKey)
	{
		eventsDictionary[aGameEventType].Find(_action => _action.key == aKey).isBlocked = false;
	}
	
	// An action without an event runs only through other actions
	private static void RegisterAction(GameAction aGameAction)
	{
		if (aGameAction.gameEvent != null)
		{
			// A list for an event type is made when its first action arrives.
			if (!eventsDictionary.ContainsKey(aGameAction.gameEvent.Type))
			{
				eventsDictionary.Add(aGameAction.gameEvent.Type, new List<GameAction>());
			}
			eventsDictionary[aGameAction.gameEvent.Type].Add(aGameAction);
		}
	}
	
	private static void CreateDefaultActions()
	{
		// No data, no tutorial
		gameActionsDictionary = new Dictionary<string, GameAction>();
	}
}
