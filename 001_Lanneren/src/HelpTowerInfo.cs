using UnityEngine;

/// <summary>
/// Компонент панели информации о башне во вкладке "Помощь"
/// </summary>
public class HelpTowerInfo : MonoBehaviour
{
	#region FIELDS

	public UILabel labelCost;
	public UILabel labelDamage;
	public UILabel labelRateOfFire;
	public UILabel labelRange;
	public UILabel labelDamageType;
	public UILabel labelAbility;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Инициализация панели
	/// </summary>
	/// <param name="aTowerType">тип башни</param>
	public void Init(TowerTypes aTowerType)
	{
	}

	#endregion METHODS
}
