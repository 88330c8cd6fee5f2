using System;
using UnityEngine;

/// <summary>
/// Info box for the building menu: a title, a description and the stat lines of a tower.
/// </summary>
public class BuildingMenuInfo : ObjectInfoPanel
{
	public UILabel labelContent;
	public UILabel labelTitle;

    #region Public methods

    public BuildingMenuInfo()
    {
    }

    public void Show(TowerTypes aTowerType)
    {
        // Shown empty first, so no line of the last info stays.
        Show(String.Empty);

        TowerAttributes _towerAttributes = TowerManager.GetAttributes(aTowerType);

        labelTitle.text = DescriptionDictionaryManager.Instance.GetName(DescriptionDictonaryTypes.Towers, aTowerType.ToString());

        /* Создаем первый пункт. Предполагается, что описание может быть на нескольких строках. */
        {
            String fullDescription = DescriptionDictionaryManager.Instance.GetDescription(DescriptionDictonaryTypes.Towers, aTowerType.ToString());
            AddParagraf(fullDescription);
        }

        /* Создаем первый пункт с характеристиками */
        {
            // Создаем первую строчку характеристик. Урон башни
            String fullParameters = String.Format("{0} {1}", "[FFFFFF]" + _towerAttributes.damageValue + "[-]", "damage");
            AddParagraf(fullParameters);

            // Создаем вторую строчку характеристик. Скорость атаки
            fullParameters = String.Format("{0} {1}", "[FFFFFF]" + _towerAttributes.rateOfFire + "[-]", "speed");
            AddParagraf(fullParameters);

            // Создаем третью строчку характеристик. Радиус поражения
            fullParameters = String.Format("{0} {1}", "[FFFFFF]" + _towerAttributes.attackRange + "[-]", "range");
            AddParagraf(fullParameters);

            // Создаем четвертую строчку характеристик. Цена постройки
            fullParameters = String.Format("{0} {1}", "[FFFFFF]" + _towerAttributes.goldCost + "[-]", "cost");
            AddParagraf(fullParameters);
        }
    }

    public void Show(String aText)
    {
        // Pooled paragraphs are released first so the lines do not pile up across calls.
        Clear();
        gameObject.active = true;
        labelTitle.text = String.Empty;
        labelContent.text = aText;
    }

    public void Hide()
    {
        gameObject.active = false;
    }

    #endregion
}
