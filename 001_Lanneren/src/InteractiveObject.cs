using UnityEngine;

/// <summary>
/// Base for objects the player can press.
/// </summary>
public abstract class InteractiveObject : CachedMonoBehaviour
{
	public abstract ConstructionTypes ConstructionType { get; }
	
	/// <summary>
	/// Called by NGUI on press and release.
	/// </summary>
	virtual protected void OnPress(bool isDown)
	{
	}
}
