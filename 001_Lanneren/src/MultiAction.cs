/*
 * Game action whose Action hands its gameActionKeyList to the inherited PerformActions.
 */
using System.Collections.Generic;

[System.Serializable]
public class MultiAction  : GameAction
{
	public List<string> gameActionKeyList;
	
	public MultiAction()
	{
	}
	
	protected override void Action()
	{
		PerformActions(gameActionKeyList);
	}
}
