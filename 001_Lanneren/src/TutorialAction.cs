using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base for tutorial windows, with hooks that run other actions on show and on hide.
/// </summary>
[System.Serializable]
public abstract class TutorialAction : GameAction
{
	/// <summary>
	/// When set, the window is queued instead of being shown at once.
	/// </summary>
	public bool putInQueue;
	
	/// <summary>
	/// Keys of actions that run when the window is shown.
	/// </summary>
	public List<string> onShowActionList;
	public List<string> onHideActionList;
	
	protected TutorialPanelTypes panelType;
	
	protected TutorialAction()
	{
	}
	
	protected override void Action()
	{
    }
}
