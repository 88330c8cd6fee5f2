using UnityEngine;

/// <summary>
/// Base for all events passed through GameEventManager.
/// </summary>
[System.Serializable]
public abstract class GameEvent
{
	public abstract GameEventTypes Type { get; }
	
	/// <summary>
	/// Compares by event content, so a fired event can be matched against one stored in action
	/// data.
	/// </summary>
	protected abstract bool EqualsTo(GameEvent aGameEvent);
	
	/// <summary>
	/// Events of the same type are equal when EqualsTo finds the same content.
	/// </summary>
	public override bool Equals(object anObject)
	{
		GameEvent _event = anObject as GameEvent;
		return _event != null && _event.Type == Type && EqualsTo(_event);
	}
	
	public override int GetHashCode()
	{
		return (int)Type;
	}
}
