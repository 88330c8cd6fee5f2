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
	
	// A queued window waits for the ones before it; any other shows at once
	protected override void Action()
	{
		if (putInQueue)
		{
			TutorialScreen.PutPanelLast(panelType, this);
		}
		else
		{
			TutorialScreen.PutPanelFirst(panelType, this);
			TutorialScreen.GetNextPanel();
		}
	}
	
	public void OnShow()
	{
		PerformActions(onShowActionList);
	}
	
	public void OnHide()
	{
		PerformActions(onHideActionList);
	}
}
