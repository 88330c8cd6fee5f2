using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Панель в которой расположены кнопки умений
/// </summary>
public class SkillsPanel : MonoBehaviour
{
	#region FIELDS
	
	// Ссылка на массив кнопок умений в панели
	public SkillButton[] skillButtonsArray;

	// Ссылка на активную кнопку умения
	private SkillButton activeSkillButton;
	
	// Словарь где ключ - тип умения, значение - само умение
	private Dictionary<SkillTypes, Skill> skillDictionary;

	// Ссылка на активное умение
	private Skill activeSkill;
	
	#endregion FIELDS
	
	#region METHODS

	#region EVENTS

	/// <summary>
	/// Метод, запускаемый от активного умения и связывающий его с логикой самой панели
	/// </summary>
	/// <param name="isDown">флаг необходимость отрисовки применения умения</param>
	public void OnSkillPressEvent(bool isDown)
	{
		// Отпускание завершает прицеливание активного умения
		if (!isDown && activeSkill != null)
		{
			activeSkill.OnActive(false);
		}
	}

	/// <summary>
	/// Метод, запускаемый от активного умения, связывающий его с логикой самой панели
	/// и будет следить за позицией мыши или пальца
	/// </summary>
	/// <param name="aCurrentPosition">Текущая позиция мыши или пальца</param>
	public void OnSkillMoveEvent(Vector2 aCurrentPosition)
	{
		if (activeSkill != null)
		{
			activeSkill.OnMove(aCurrentPosition);
		}
	}

	/// <summary>
	/// Метод, запускаемый от активного умения, связывающий его с логикой самой панели
	/// </summary>
	public void OnSkillActiveEvent(bool isActive)
	{
		// Пока умение активно, другие кнопки не нажимаются
		foreach (SkillButton _skillButton in skillButtonsArray)
		{
			_skillButton.IsActive = !isActive;
		}
	}
	
	#endregion EVENTS

	#region EVENTHANDLERS

	/// <summary>
	/// Метод обработки нажатия на кнопку умения
	/// </summary>
	/// <param name="aSkillButton">кнопка умения</param>
	private void OnButtonPressDown(SkillButton aSkillButton)
	{
		activeSkillButton = aSkillButton;
		activeSkill = skillDictionary[aSkillButton.skillType];
		activeSkill.OnActive(true);
	}

	/// <summary>
	/// Метод, который будет запущен при успешном применении умения
	/// </summary>
	/// <remarks>Умение надо будет возобновить снова</remarks>
	private void OnPerformSkill()
	{
		activeSkillButton.Cooldown = activeSkill.Cooldown;
		OnDiscardSkill();
	}
	
	/// <summary>
	/// Метод, который будет запущен при неуспешном применении умения
	/// </summary>
	/// <remarks>Умение не придется возобновлять снова</remarks>
	private void OnDiscardSkill()
	{
		activeSkillButton = null;
		activeSkill = null;
	}

	#endregion EVENTHANDLERS

	#region UNITY
	
	// Метод инициализации
	private void Start()
	{
		skillDictionary = new Dictionary<SkillTypes, Skill>();
		foreach (SkillButton _skillButton in skillButtonsArray)
		{
			Skill _skill = _skillButton.GetComponent<Skill>();
			skillDictionary[_skillButton.skillType] = _skill;
			_skillButton.onPressDown = OnButtonPressDown;
			_skill.onPress = OnSkillPressEvent;
			_skill.onMove = OnSkillMoveEvent;
			_skill.onActive = OnSkillActiveEvent;
			_skill.onPerform = OnPerformSkill;
			_skill.onDiscard = OnDiscardSkill;
		}
	}

	#endregion UNITY

	#endregion METHODS
}
