/*
 * Fills the help labels for one tower type from TowerManager's attributes. Cost, damage, rate of
 * fire, range and damage type are shown as plain ToString text, and the ability keys are joined
 * with commas.
 */
using System.Linq;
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
		TowerAttributes _attributes = TowerManager.GetAttributes(aTowerType);
		labelCost.text = _attributes.goldCost.ToString();
		labelDamage.text = _attributes.damageValue.ToString();
		labelRateOfFire.text = _attributes.rateOfFire.ToString();
		labelRange.text = _attributes.attackRange.ToString();
		labelDamageType.text = _attributes.damageType.ToString();
		// Only the keys of Abilities are listed, and the label is empty when the tower has none.
		labelAbility.text = string.Join(", ", _attributes.Abilities.Keys.Select(a => a.ToString()).ToArray());
	}

	#endregion METHODS
}
