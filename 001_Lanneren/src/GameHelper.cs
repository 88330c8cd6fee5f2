using UnityEngine;

/// <summary>
/// Base for in-world helper visuals; a helper hides itself when its close event is notified.
/// </summary>
public abstract class GameHelper : CachedMonoBehaviour
{
	/// <summary>
	/// Close event taken from the action that showed the helper.
	/// </summary>
	protected GameEvent closeEvent;
	
	public abstract GameHelperTypes Type { get; }

	/// <summary>
	/// Restores the default state before a pooled helper is reused.
	/// </summary>
	public virtual void Reset()
	{
	}
	
	public virtual void Init(ShowGameHelperAction aShowGameHelperAction)
	{
	}
	
	public virtual void Hide()
	{
	}
	
	private void OnNotify(GameEvent aGameEvent)
	{
	}
	
	/// <summary>
	/// Awake and OnDestroy pair up so the event subscription does not outlive the object.
	/// </summary>
	private void Awake()
	{
	}
	
	private void OnDestroy()
	{
	}
}
