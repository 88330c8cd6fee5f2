using UnityEngine;

/// <summary>
/// Компонент кнопки улучшения умения
/// </summary>
[RequireComponent(typeof(UIImageButton))]
public class SkillUpgradeButton : UpgradeButton
{
	#region FIELDS

	// Тип умения
	private SkillTypes skillType;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Инициализация кнопки апгрейда умения
	/// </summary>
	/// <param name="aSkillType">тип умения</param>
	/// <param name="anUpgradeWindow">ссылка на окно апгрейда</param>
	public void Init(SkillTypes aSkillType, UpgradeWindow anUpgradeWindow)
	{
		skillType = aSkillType;
		upgradeWindow = anUpgradeWindow;
		name = aSkillType.ToString();
	}

	/// <summary>
	/// Opens the shared UpgradeWindow for skillType.
	/// </summary>
	protected override void ShowUpgradeWindow()
	{
		upgradeWindow.Show(skillType);
	}

	#endregion METHODS
}
