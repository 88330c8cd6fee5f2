using UnityEngine;

/// <summary>
/// Base for objects the player can press.
/// </summary>
public abstract class InteractiveObject : CachedMonoBehaviour
{
	public abstract ConstructionTypes ConstructionType { get; }
	
	/// <summary>
	/// Called by NGUI on press and release: a press opens the building menu over the object.
	/// </summary>
	virtual protected void OnPress(bool isDown)
	{
		if (isDown)
		{
			BuildingMenuPanel.Instance.Show(this);
		}
	}
}
