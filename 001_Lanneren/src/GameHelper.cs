/*
 * Base for pooled world-space helpers that a ShowGameHelperAction spawns: Init resets the helper,
 * stores the action's close event and moves it to the given position. From Awake until OnDestroy
 * each helper listens to GameEventManager, and it hides itself back into the pool when an event
 * equal to its close event arrives.
 */
using UnityEngine;

public abstract class GameHelper : CachedMonoBehaviour
{
	protected GameEvent closeEvent;
	
	public abstract GameHelperTypes Type { get; }

	public virtual void Reset()
	{
		closeEvent = null;
	}
	
	public virtual void Init(ShowGameHelperAction aShowGameHelperAction)
	{
		Reset();
		closeEvent = aShowGameHelperAction.closeEvent;
		transform.position = aShowGameHelperAction.gameHelperPosition;
	}
	
	public virtual void Hide()
	{
		// Dropped, so a later close event does not pool the helper twice.
		closeEvent = null;
		PoolManager.Despawn(this);
	}
	
	private void OnNotify(GameEvent aGameEvent)
	{
		// A null close event matches nothing, since GameEvent.Equals rejects null, so such a
		// helper stays until hidden directly.
		if (aGameEvent.Equals(closeEvent))
		{
			Hide();
		}
	}
	
	private void Awake()
	{
		GameEventManager.onNotify += OnNotify;
	}
	
	private void OnDestroy()
	{
		GameEventManager.onNotify -= OnNotify;
	}
}
