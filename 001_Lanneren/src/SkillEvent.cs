/// <summary>
/// Event sent at the start and the end of a skill cast.
/// </summary>
[System.Serializable]
public class SkillEvent : GameEvent
{
	public SkillTypes skillType;
	public ActionTypes actionType;
	
	public SkillEvent()
	{
	}
		
	public SkillEvent(ActionTypes anActionType, SkillTypes aSkillType)
	{
	}
	
	public enum ActionTypes
	{
		PerformBegin,
      
		PerformEnd
	}
}
