/*
 * A node of the tower upgrade tree: a tower type, its lock state, its branches and its depth,
 * which TowerTree sets. SerializeTo writes the type and lock state, then recurses into a
 * branchList of branch elements; the depth is not written.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

[SerializeAll]
public class TowerNode : IXmlSerializable
{
    #region Public vars

    public TowerTypes type;

    public bool isLocked;

    public List<TowerNode> branchList;
    
    public int towerLevel;
    
    #endregion

    #region Public methods

    public TowerNode()
    {
        isLocked = false;
        branchList = new List<TowerNode>();
    }

    public TowerNode(TowerTypes aTowerType, bool isLocked)
    {
        type = aTowerType;
        this.isLocked = isLocked;
        branchList = new List<TowerNode>();
    }

    public TowerNode(TowerNode aTowerNode)
    {
        type = aTowerNode.type;
        isLocked = aTowerNode.isLocked;
        // The copy shares the same branch list object, and its towerLevel stays 0.
        branchList = aTowerNode.branchList;
    }
    
    #endregion
    
    #region IXmlSerializable implementation

    public void SerializeTo(XmlNode anXmlNode)
    {
        anXmlNode.WriteNode("type", (int)type);
        anXmlNode.WriteNode("isLocked", isLocked);

        XmlNode _branchListNode = Common.ForceCreateNode(anXmlNode, "branchList");
        for (int i = 0; i < branchList.Count; ++i)
        {
            XmlNode _branchNode = Common.CreateNode(_branchListNode, "branch");
            branchList[i].SerializeTo(_branchNode);
        }
    }
    
    #endregion
}
