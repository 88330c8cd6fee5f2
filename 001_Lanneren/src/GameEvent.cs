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
}
