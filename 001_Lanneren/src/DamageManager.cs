using System;
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Table of damage multipliers keyed by damage type and then by armour type, loaded from
/// Text/damage.
/// </summary>
public static class DamageManager
{
    private static readonly string DAMAGE_FOLDER = "Text";
    private static readonly string DAMAGE_FILE_NAME = "damage";

    private static Dictionary<DamageTypes, Dictionary<ArmorTypes, float>> damageDictionary = null;
    
    /// <summary>
    /// Загружает таблицу урона для разных типов брони.
    /// </summary>
    public static void Load()
    {
        // Each Load replaces the whole table, so changes made with SetDamageMultiplier before it
        // are lost.
        damageDictionary = new Dictionary<DamageTypes, Dictionary<ArmorTypes, float>>();

        // Загружаем XML-узел
        string path = Common.FormPath(DAMAGE_FOLDER, DAMAGE_FILE_NAME);
        XmlNode damageNode = Common.LoadXMLNode(path);

        // Получаем список дочерних элементов узла с данными о типах урона и их величинах
        XmlNodeList damageList = damageNode.SelectNodes("Damage");
        for (int i = 0; i < damageList.Count; ++i)
        {
            ReadDamageAttributes(damageList[i]);
        }
    }

    /// <summary>
    /// Устанавливает конкретный множитель урона заданного типа для заданного типа брони.
    /// </summary>
    /// <param name="aDamageType">Тип урона</param>
    /// <param name="anArmorType">Тип брони</param>
    /// <param name="aMultiplier">Множитель</param>
    public static void SetDamageMultiplier(DamageTypes aDamageType, ArmorTypes anArmorType, float aMultiplier)
    {
        // Does nothing before Load has run.
        if (damageDictionary == null)
            return;

        // Извлекаем словарь с множителями урона по отношению к типу брони, соответствующий данному типу урона
        Dictionary<ArmorTypes, float> damageAttributes;
        bool isDamageExists = damageDictionary.TryGetValue(aDamageType, out damageAttributes);
        // Only existing entries can change; a damage or armour type missing from the file is never
        // added here.
        if (!isDamageExists)
        {
            return;
        }
        // Извлекаем значение множителя урона для заданного типа брони
        bool isArmorExists = damageAttributes.ContainsKey(anArmorType);
        if (!isArmorExists)
        {
            return;
        }
        // Устанавливаем заданный множитель.
        damageAttributes[anArmorType] = aMultiplier;
    }

    /// <summary>
    /// Множитель урона заданного типа для заданного типа брони; 1, если его нет в таблице.
    /// </summary>
    public static float GetDamageMultiplier(DamageTypes aDamageType, ArmorTypes anArmorType)
    {
        Dictionary<ArmorTypes, float> damageAttributes;
        float multiplier;
        if (damageDictionary == null || !damageDictionary.TryGetValue(aDamageType, out damageAttributes)
            || !damageAttributes.TryGetValue(anArmorType, out multiplier))
        {
            return 1f;
        }
        return multiplier;
    }
    
    #region Private methods

    /// <summary>
    /// Reads one Damage node: its type and its Multiplier children.
    /// </summary>
    private static void ReadDamageAttributes(XmlNode aDamageNode)
    {
        // Считываем тип урона
        int intDamageType = 0;
        // If "type" is missing, the value stays 0 and is then checked like any other number.
        Common.ReadData(aDamageNode, "type", ref intDamageType);
        // Проверяем тип урона на совпадение с перечислениями
        if (!Enum.IsDefined(typeof(DamageTypes), intDamageType))
        {
            return;
        }
        // Добавляем его в таблицу урона
        damageDictionary.Add((DamageTypes)intDamageType, new Dictionary<ArmorTypes, float>());

        // Получаем словарь, соответствующий типу брони для конкретного типа урона
        Dictionary<ArmorTypes, float> damageAttributes = damageDictionary[(DamageTypes)intDamageType];

        // Получаем список дочерних элементов узла с данными о коэффицентах урона от типа брони
        XmlNodeList multipliersList = aDamageNode.SelectNodes("Multiplier");
        for (int i = 0; i < multipliersList.Count; ++i)
        {
            // Считываем тип брони
            int intArmorType = 0;
            Common.ReadData(multipliersList[i], "type", ref intArmorType);
            // Проверяем тип брони
            if (!Enum.IsDefined(typeof(ArmorTypes), intArmorType))
            {
                // Multipliers with an undefined armour type or no "value" are skipped, so the
                // armour type is left out of the table.
                continue;
            }
            
            // Добавляем множитель урона для заданного типа брони
            float coef = 0f;
            if (!Common.ReadData(multipliersList[i], "value", ref coef))
            {
                continue;
            }
            // A repeated armour type under the same damage type makes Add throw.
            damageAttributes.Add((ArmorTypes)intArmorType, coef);
        }
    }

    #endregion
}
