/// <summary>
/// Game event for the begin or end of a skill's performance. It equals another Skill event only
/// when both the skill type and the action type match.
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
		actionType = anActionType;
		skillType = aSkillType;
	}
	
	public override GameEventTypes Type
	{
		get { return GameEventTypes.Skill; }
	}
	
	protected override bool EqualsTo(GameEvent aGameEvent)
	{
		SkillEvent _event = (SkillEvent)aGameEvent;
		return skillType == _event.skillType && actionType == _event.actionType;
	}
	
	public enum ActionTypes
	{
		PerformBegin,
      
		PerformEnd
	}
}
