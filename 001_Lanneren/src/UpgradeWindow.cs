using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Window with the levels of one tower or skill upgrade.
/// </summary>
public class UpgradeWindow : MonoBehaviour
{
	#region FIELDS

	public UILabel labelTitle;

	// Rows of the levels, the first for level 1
	public UpgradeLabel[] upgradeLabels;

	public UIImageButton buttonClose;

	// The profile's bought levels of this kind of upgrade, and the shown upgrade's key in them
	private IDictionary boughtLevels;
	private object upgradeType;

	// Costs of the levels, index = level - 1
	private List<int> costs = new List<int>();

	#endregion FIELDS

	#region METHODS

	public void Show(TowerUpgradeTypes aTowerUpgradeType)
	{
		costs.Clear();
		foreach (TowerUpgrade _upgrade in UpgradeManager.GetTowerUpgrades(aTowerUpgradeType).Values)
		{
			costs.Add(_upgrade.cost);
			upgradeLabels[costs.Count - 1].Description = string.Join(", ", _upgrade.attributes.ConvertAll(a => Describe(a.type, a)).ToArray());
		}
		Show(aTowerUpgradeType, Profile.Current.towerUpgrades);
	}

	public void Show(SkillTypes aSkillType)
	{
		costs.Clear();
		foreach (SkillUpgrade _upgrade in UpgradeManager.GetSkillUpgrades(aSkillType).Values)
		{
			costs.Add(_upgrade.cost);
			upgradeLabels[costs.Count - 1].Description = string.Join(", ", _upgrade.attributes.ConvertAll(a => Describe(a.type, a)).ToArray());
		}
		Show(aSkillType, Profile.Current.skillUpgrades);
	}

	private void Show(object anUpgradeType, IDictionary aBoughtLevels)
	{
		upgradeType = anUpgradeType;
		boughtLevels = aBoughtLevels;
		labelTitle.text = anUpgradeType.ToString();
		gameObject.active = true;
		for (int i = 0; i < upgradeLabels.Length; i++)
		{
			upgradeLabels[i].gameObject.active = i < costs.Count;
		}
		UpdateLabels();
	}

	// Bought level of the shown upgrade (0 = none)
	private int BoughtLevel()
	{
		return boughtLevels.Contains(upgradeType) ? (int)boughtLevels[upgradeType] : 0;
	}

	/// <summary>
	/// Bought levels are available, the next one can be bought, the others are locked.
	/// </summary>
	private void UpdateLabels()
	{
		int _level = BoughtLevel();
		for (int i = 0; i < costs.Count; i++)
		{
			UpgradeLabel _label = upgradeLabels[i];
			_label.Level = i + 1;
			_label.Cost = costs[i];
			_label.IsAvailable = i < _level;
			_label.IsLocked = i > _level;
			_label.IsButtonLocked = i != _level;
		}
	}

	/// <summary>
	/// Buys the next level for experience; refused without enough of it.
	/// </summary>
	private void OnBuy(GameObject aGameObject)
	{
		int _level = BoughtLevel();
		if (Profile.Current.experience < costs[_level])
		{
			return;
		}
		Profile.Current.experience -= costs[_level];
		boughtLevels[upgradeType] = _level + 1;
		Profile.Current.Save();
		UpdateLabels();
	}

	// One attribute as text, e.g. "Damage +2"
	private static string Describe(object anAttributeType, UpgradeAttribute anAttribute)
	{
		string _sign = anAttribute.action == UpgradeActionTypes.Increase ? " +" : anAttribute.action == UpgradeActionTypes.Reduce ? " -" : " ";
		return anAttributeType + _sign + anAttribute.value;
	}

	#region UNITY CALLBACKS

	private void Awake()
	{
		UIEventListener.Get(buttonClose.gameObject).onClick += aButton => gameObject.active = false;
		foreach (UpgradeLabel _label in upgradeLabels)
		{
			UIEventListener.Get(_label.buttonUpgrade.gameObject).onClick += OnBuy;
		}
	}

	#endregion UNITY CALLBACKS

	#endregion METHODS
}
