using Lanneren.Mobarena;

/// <summary>
/// Компонент панели описания объекта во вкладке "Помощь"
/// </summary>
public class HelpObjectInfo : ObjectInfoPanel
{
	#region METHODS

	/// <summary>
	/// Инициализация панели
	/// </summary>
	/// <param name="aTowerType">тип башни</param>
	public void Init(TowerTypes aTowerType)
	{
		Clear();
		TowerAttributes _attributes = TowerManager.GetAttributes(aTowerType);
		AddParagraf(DescriptionDictionaryManager.Instance.GetDescription(DescriptionDictonaryTypes.Towers, aTowerType.ToString()));
		AddFigure(_attributes.damageValue + " " + _attributes.damageType, "Damage");
		AddFigure(_attributes.rateOfFire, "Speed");
		AddFigure(_attributes.attackRange, "Range");
		AddFigure(_attributes.goldCost, "Cost");
	}

	/// <summary>
	/// Инициализация панели
	/// </summary>
	/// <param name="aMobType">тип моба</param>
	public void Init(MobTypes aMobType)
	{
		Clear();
		Mob _mob = ResourcesManager.GetMobPrefab(aMobType).GetComponent<Mob>();
		AddParagraf(DescriptionDictionaryManager.Instance.GetDescription(DescriptionDictonaryTypes.Mobs, aMobType.ToString()));
		AddFigure(_mob.maxHealth, "Health");
		AddFigure(_mob.speed, "Speed");
		AddFigure(_mob.armorType, "Armor");
		AddFigure(_mob.gold, "Gold");
		foreach (MobAbility _ability in _mob.GetComponents<MobAbility>())
		{
			AddParagraf(_ability.GetType().Name);
		}
	}

	// A figure line: the value, then its localized name
	private void AddFigure(object aValue, string aKey)
	{
		AddParagraf("[FFFFFF]" + aValue + "[-] " + LocalizationController.Instance.GetString("HUD", aKey));
	}

	#endregion METHODS
}
