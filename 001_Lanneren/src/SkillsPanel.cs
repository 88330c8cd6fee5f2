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
	}

	/// <summary>
	/// Метод, запускаемый от активного умения, связывающий его с логикой самой панели
	/// и будет следить за позицией мыши или пальца
	/// </summary>
	/// <param name="aCurrentPosition">Текущая позиция мыши или пальца</param>
	public void OnSkillMoveEvent(Vector2 aCurrentPosition)
	{
	}

	/// <summary>
	/// Метод, запускаемый от активного умения, связывающий его с логикой самой панели
	/// </summary>
	public void OnSkillActiveEvent(bool isActive)
	{
	}
	
	#endregion EVENTS

	#region EVENTHANDLERS

	/// <summary>
	/// Метод обработки нажатия на кнопку умения
	/// </summary>
	/// <param name="aSkillButton">кнопка умения</param>
	private void OnButtonPressDown(SkillButton aSkillButton)
	{
	}

	/// <summary>
	/// Метод, который будет запущен при успешном применении умения
	/// </summary>
	/// <remarks>Умение надо будет возобновить снова</remarks>
	private void OnPerformSkill()
	{
	}
	
	/// <summary>
	/// Метод, который будет запущен при неуспешном применении умения
	/// </summary>
	/// <remarks>Умение не придется возобновлять снова</remarks>
	private void OnDiscardSkill()
	{
	}

	#endregion EVENTHANDLERS

	#region UNITY
	
	// Метод инициализации
	private void Start()
	{
	}

	#endregion UNITY

	#endregion METHODS
}
