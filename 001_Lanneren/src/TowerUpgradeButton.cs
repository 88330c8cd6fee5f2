using UnityEngine;

/// <summary>
/// Компонент кнопки улучшения для башни
/// </summary>
[RequireComponent(typeof(UIImageButton))]
public class TowerUpgradeButton : UpgradeButton
{
	#region FIELDS

	// Тип улучшения
	private TowerUpgradeTypes towerUpgradeType;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Инициализация кнопки апгрейда башни
	/// </summary>
	/// <param name="aTowerUpgradeType">тип улучшения</param>
	/// <param name="anUpgradeWindow">ссылка на окно апгрейда</param>
	public void Init(TowerUpgradeTypes aTowerUpgradeType, UpgradeWindow anUpgradeWindow)
	{
		towerUpgradeType = aTowerUpgradeType;
		upgradeWindow = anUpgradeWindow;
		name = aTowerUpgradeType.ToString();
		// Locked until the tower tree opens the first tower of the group
		IsLocked = TowerTree.Default.GetNode(UpgradeManager.GetTowerUpgrades(aTowerUpgradeType)[1].towers[0]).isLocked;
	}

	/// <summary>
	/// Opens the shared UpgradeWindow for towerUpgradeType.
	/// </summary>
	protected override void ShowUpgradeWindow()
	{
		upgradeWindow.Show(towerUpgradeType);
	}

	#endregion METHODS
}
