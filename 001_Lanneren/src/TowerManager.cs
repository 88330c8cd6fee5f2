using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// Static registry of tower attributes by tower type, loaded from Text/towers.
/// </summary>
public static class TowerManager
{
    private static readonly string TOWERS_FOLDER = "Text";
    private static readonly string TOWERS_FILE_NAME = "towers";

    private static Dictionary<TowerTypes, TowerAttributes> towersDictionary = null;
    
    /// <summary>
    /// Загружает атрибуты всех башен из файла.
    /// </summary>
    public static void Load()
    {
        // Load discards earlier entries, including those added with AddTowerAttributes.
        towersDictionary = new Dictionary<TowerTypes, TowerAttributes>();

        // Загружаем XML-узел
        string filePath = Common.FormPath(TOWERS_FOLDER, TOWERS_FILE_NAME);
        XmlNode towersNode = Common.LoadXMLNode(filePath);
        
        // извлекаем список башен и считываем атрибуты для каждой
        XmlNodeList towerNodeList = towersNode.SelectNodes("Tower");
        for (int i = 0; i < towerNodeList.Count; ++i)
        {
            ReadTowerAttributes(towerNodeList[i]);
        }
    }
    
    /// <summary>
    /// Добавляет атрибуты башни в словарь.
    /// </summary>
    /// <param name="aTowerType">Тип башни</param>
    /// <param name="aTowerAttributes">Башенные атрибуты</param>
    public static void AddTowerAttributes(TowerTypes aTowerType, TowerAttributes aTowerAttributes)
    {
        // The indexer overwrites, unlike the Add used by Load.
        towersDictionary[aTowerType] = aTowerAttributes;
    }
    
    /// <summary>
    /// Атрибуты башни заданного типа.
    /// </summary>
    public static TowerAttributes GetAttributes(TowerTypes aTowerType)
    {
        return towersDictionary[aTowerType];
    }

    /// <summary>
    /// Считывает параметры башни из файла XML.
    /// </summary>
    /// <param name="aTowerNode">Узел с параметрами башни</param>
    private static void ReadTowerAttributes(XmlNode aTowerNode)
    {
        // Считываем тип башни
        int towerTypeValue = 0;
        // Nodes with no type or an undefined type are skipped without any error.
        if (!Common.ReadData(aTowerNode, "type", ref towerTypeValue))
        {
            return;
        }
        // Проверяем тип башни на совпадение с перечислениями
        if (!Enum.IsDefined(typeof(TowerTypes), towerTypeValue))
        {
            return;
        }
        
        // Добавляем атрибуты башни в словарь характеристик
        TowerAttributes attributes = new TowerAttributes();
        attributes.ReadFromXML(aTowerNode);
        // A tower type repeated in the file makes Add throw, which ends the load.
        towersDictionary.Add((TowerTypes)towerTypeValue, attributes);
    }
}
