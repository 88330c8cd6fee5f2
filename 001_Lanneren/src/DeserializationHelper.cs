using System.Xml;

/// <summary>
/// Builds objects back from the XML their SerializeTo writes.
/// </summary>
public static class DeserializationHelper
{
    /// <summary>
    /// Reverse of TowerNode.SerializeTo, branches included.
    /// </summary>
    public static TowerNode XmlToTowerNode(XmlNode aNode)
    {
        int type = 0;
        bool isLocked = false;
        Common.ReadData(aNode, "type", ref type);
        Common.ReadData(aNode, "isLocked", ref isLocked);
        TowerNode towerNode = new TowerNode((TowerTypes)type, isLocked);

        XmlNode branchListNode = aNode.SelectSingleNode("branchList");
        if (branchListNode != null)
        {
            foreach (XmlNode branchNode in branchListNode.SelectNodes("branch"))
            {
                towerNode.branchList.Add(XmlToTowerNode(branchNode));
            }
        }
        return towerNode;
    }
}
