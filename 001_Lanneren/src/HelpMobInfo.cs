/*
 * Fills the help labels for one mob type from the components on its prefab. Health, speed, armor
 * type and gold come from the Mob component, and the ability label lists the class names of every
 * MobAbility on the prefab.
 */
using System.Linq;
using Lanneren.Mobarena;
using UnityEngine;

/// <summary>
/// Компонент панели информации о моба в помощи
/// </summary>
public class HelpMobInfo : MonoBehaviour
{
	#region FIELDS

	public UILabel labelLifePoints;
	public UILabel labelMovingSpeed;
	public UILabel labelArmorType;
	public UILabel labelArmorValue;
	public UILabel labelLoot;
	public UILabel labelAbility;

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Инициализация панели
	/// </summary>
	/// <param name="aMobType">тип моба</param>
	public void Init(MobTypes aMobType)
	{
		Mob _mob = ResourcesManager.GetMobPrefab(aMobType).GetComponent<Mob>();
		labelLifePoints.text = _mob.maxHealth.ToString();
		labelMovingSpeed.text = _mob.speed.ToString();
		labelArmorType.text = _mob.armorType.ToString();
		labelLoot.text = _mob.gold.ToString();
		// Joined with ", ". The label is empty when the prefab has no MobAbility components.
		labelAbility.text = string.Join(", ", _mob.GetComponents<MobAbility>().Select(a => a.GetType().Name).ToArray());
	}

	#endregion METHODS
}
