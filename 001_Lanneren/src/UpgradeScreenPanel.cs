using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Панель, вызываемая из MainMenu и содержащая функционал улучшения умений
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class UpgradeScreenPanel : MonoBehaviour
{
	#region FIELDS
	
	// Кнопка Back
	public UIImageButton buttonBack;
	
	// Кнопка Continue
	public UIButton buttonContinue;
	
	// Лейбл очков опыта игрока
	public UILabel labelExperience;
	
	// Окно апгрейда карты и башен
	public UpgradeWindow upgradeWindow;
	
	/// <summary>
	/// Grids for SkillUpgradeButton and TowerUpgradeButton instances kept in the lists below.
	/// </summary>
	public UIGrid skillsGrid;
	public UIGrid towersGrid;

	/// <summary>
	/// Experience shown in labelExperience; UpdateExperiencePoints refreshes it.
	/// </summary>
	private int experiencePoints;	
	
	private List<SkillUpgradeButton> skillButtons;
	private List<TowerUpgradeButton> towerButtons;
	
	/// <summary>
	/// NonSerialized keeps the profile out of Unity serialization; it is set at runtime.
	/// </summary>
	[System.NonSerialized]
	private Profile profile;
	private UIPanel panel;

	#endregion FIELDS
	
	#region METHODS

	/// <summary>
	/// Показать панель
	/// </summary>
	public void Show()
	{
	}
	
	/// <summary>
	/// Скрыть панель
	/// </summary>
	public void Hide()
	{
	}
	
	/// <summary>
	/// Создать кнопки улучшения для башен и умений
	/// </summary>
	private void CreateButtons()
	{
	}
	
	/// <summary>
	/// Очистить кнопки улучшения от кнопок
	/// </summary>
	private void DestroyButtons()
	{
	}
	
	/// <summary>
	/// Обновить поинты опыта
	/// </summary>
	private void UpdateExperiencePoints()
	{
	}
	
	private void OnBack(GameObject aGameObject)
	{
	}
	
	private void OnContinue(GameObject aGameObject)
	{
	}
		
	private void OnEnable()
	{
	}
	
	#region UNITY CALLBACKS
	
	private void Awake()
	{	
	}
	
	private void Update()
	{	
	}
	
	#endregion UNITY CALLBACKS

	#endregion METHODS
}
