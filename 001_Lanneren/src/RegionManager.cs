/*
 * Loads each region's level names from a Levels.xml resource into regionsDictionary, keyed by
 * region type. Each call to Load starts a fresh dictionary.
 */
using System.Collections.Generic;
using System.Xml;

public static class RegionManager
{
	private static readonly string LEVELS_FOLDER = "/Levels/";
	private static readonly string LEVELS_FILE_NAME = "Levels.xml";
	public static Dictionary<RegionTypes, List<string>> regionsDictionary;
	
	public static void Load()
	{
		regionsDictionary = new Dictionary<RegionTypes, List<string>>();
		XmlNode levelsNode = Common.LoadXMLNode(LEVELS_FOLDER + LEVELS_FILE_NAME);
		ReadRegions(levelsNode.SelectNodes("Region"));
	}
	
	/// <summary>
	/// Each Region node names its RegionTypes in "type" and lists Level nodes with a "name".
	/// </summary>
	private static void ReadRegions(XmlNodeList aRegionNodeList)
	{
		foreach (XmlNode regionNode in aRegionNodeList)
		{
			// The type attribute is read as an int and cast to RegionTypes.
			int regionType = 0;
			Common.ReadData(regionNode, "type", ref regionType);
			List<string> levelNames = new List<string>();
			foreach (XmlNode levelNode in regionNode.SelectNodes("Level"))
			{
				string levelName = null;
				Common.ReadData(levelNode, "name", ref levelName);
				// Level names keep their file order, so list positions follow the XML.
				levelNames.Add(levelName);
			}
			// Add throws when two Region nodes carry the same type, so each type may appear once.
			regionsDictionary.Add((RegionTypes)regionType, levelNames);
		}
	}
}
