using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Loads the level list of each region from XML.
/// </summary>
public static class RegionManager
{
	private static readonly string LEVELS_FOLDER = "/Levels/";
	private static readonly string LEVELS_FILE_NAME = "Levels.xml";
	/// <summary>
	/// Level names per region, in file order.
	/// </summary>
	public static Dictionary<RegionTypes, List<string>> regionsDictionary;
	
	public static void Load()
	{
	}
	
	private static void ReadRegions(XmlNodeList aRegionNodeList)
	{
	}
}
