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
		profile = Profile.Current;
		panel.alpha = 1f;
		DestroyButtons();
		CreateButtons();
		UpdateExperiencePoints();
	}
	
	/// <summary>
	/// Скрыть панель
	/// </summary>
	public void Hide()
	{
		upgradeWindow.gameObject.active = false;
		gameObject.active = false;
	}
	
	/// <summary>
	/// Создать кнопки улучшения для башен и умений
	/// </summary>
	private void CreateButtons()
	{
		foreach (TowerUpgradeTypes _type in System.Enum.GetValues(typeof(TowerUpgradeTypes)))
		{
			if (UpgradeManager.GetTowerUpgrades(_type) != null)
			{
				TowerUpgradeButton _button = NGUITools.AddChild(towersGrid.gameObject, ResourcesManager.GetUIPrefab("TowerUpgradeButton")).GetComponent<TowerUpgradeButton>();
				_button.Init(_type, upgradeWindow);
				towerButtons.Add(_button);
			}
		}
		foreach (SkillTypes _type in System.Enum.GetValues(typeof(SkillTypes)))
		{
			if (UpgradeManager.GetSkillUpgrades(_type) != null)
			{
				SkillUpgradeButton _button = NGUITools.AddChild(skillsGrid.gameObject, ResourcesManager.GetUIPrefab("SkillUpgradeButton")).GetComponent<SkillUpgradeButton>();
				_button.Init(_type, upgradeWindow);
				skillButtons.Add(_button);
			}
		}
		towersGrid.Reposition();
		skillsGrid.Reposition();
	}
	
	/// <summary>
	/// Очистить кнопки улучшения от кнопок
	/// </summary>
	private void DestroyButtons()
	{
		foreach (TowerUpgradeButton _button in towerButtons)
		{
			Destroy(_button.gameObject);
		}
		foreach (SkillUpgradeButton _button in skillButtons)
		{
			Destroy(_button.gameObject);
		}
		towerButtons.Clear();
		skillButtons.Clear();
	}
	
	/// <summary>
	/// Обновить поинты опыта
	/// </summary>
	private void UpdateExperiencePoints()
	{
		experiencePoints = profile.experience;
		labelExperience.text = LocalizationController.Instance.GetString("Menu", "Experience") + ": " + experiencePoints;
	}
	
	private void OnBack(GameObject aGameObject)
	{
		Hide();
	}
	
	private void OnContinue(GameObject aGameObject)
	{
		Hide();
		// After a won level the game goes on with the next one.
		if (GlobalManager.currentLevelController != null && GlobalManager.currentLevelController.isFinished)
		{
			// После последнего уровня списков регионов - в меню
			int _levelsCount = 0;
			foreach (List<string> _levelNames in RegionManager.regionsDictionary.Values)
			{
				_levelsCount += _levelNames.Count;
			}
			LoadingScreen.LoadLevel(Constants.levelIdx < _levelsCount ? Constants.levelIdx + 1 : LoadingScreen.MENU_SCREEN);
		}
	}
		
	private void OnEnable()
	{
		Show();
	}
	
	#region UNITY CALLBACKS
	
	private void Awake()
	{	
		panel = GetComponent<UIPanel>();
		towerButtons = new List<TowerUpgradeButton>();
		skillButtons = new List<SkillUpgradeButton>();
		UIEventListener.Get(buttonBack.gameObject).onClick += OnBack;
		UIEventListener.Get(buttonContinue.gameObject).onClick += OnContinue;
	}
	
	// Purchases in the upgrade window spend experience
	private void Update()
	{	
		if (experiencePoints != profile.experience)
		{
			UpdateExperiencePoints();
		}
	}
	
	#endregion UNITY CALLBACKS

	#endregion METHODS
}
