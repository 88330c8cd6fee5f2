/*
 * The tower upgrade tree, loaded into the static Default by Load. Load reads the roots from XML.
 * Init indexes every node by type and sets each node's depth, with roots at 1. UpdateNodes then
 * locks the nodes deeper than the current level. BuildingMenuPanel offers the roots on a
 * construction site and a tower node's branches on a tower.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

[SerializeAll]
public class TowerTree : IXmlSerializable
{
    #region Public vars

    public List<TowerNode> rootList;

    #endregion

    #region Private vars

    /// <summary>
    /// Only Load creates trees.
    /// </summary>
    private TowerTree()
    {
    }

    private const string TREE_FILE_NAME = "tree";

    /// <summary>
    /// There is one node per tower type; Init's Add throws if a type appears twice in the tree.
    /// </summary>
    private Dictionary<TowerTypes, TowerNode> towerNodeDictionary;
    private static TowerTree defaultTowerTree;

    #endregion

    #region IXmlSerializable implementation

    public void SerializeTo(XmlNode anXmlNode)
    {
        XmlNode _listNode = Common.ForceCreateNode(anXmlNode, "roots");
        for (int i = 0; i < rootList.Count; ++i)
        {
            XmlNode _rootNode = Common.CreateNode(_listNode, "root");
            rootList[i].SerializeTo(_rootNode);
        }
    }

    #endregion

    #region Public methods
    /// <summary>
    /// The tree read by Load.
    /// </summary>
    public static TowerTree Default
    {
        get { return defaultTowerTree; }
    }

    /// <summary>
    /// Node of the tower type, or null when the tree has none.
    /// </summary>
    public TowerNode GetNode(TowerTypes aTowerType)
    {
        TowerNode towerNode;
        // TryGetValue leaves the node null when the type is absent.
        towerNodeDictionary.TryGetValue(aTowerType, out towerNode);
        return towerNode;
    }

    public void Init()
    {
        // The index is rebuilt from scratch on each call.
        towerNodeDictionary = new Dictionary<TowerTypes, TowerNode>();
        for (int i = 0; i < rootList.Count; ++i)
        {
            Init(rootList[i]);
        }
    }

    /// <summary>
    /// Unlocks every node whose depth is at most the level number, e.g. level 2 unlocks depths 1
    /// and 2, and locks the deeper ones.
    /// </summary>
    public void UpdateNodes(int aLevelNumber)
    {
        for (int i = 0; i < rootList.Count; ++i)
        {
            UpdateNode(rootList[i], aLevelNumber);
        }
    }

    public void Remove(TowerNode aTowerNode)
    {
        for (int i = 0; i < rootList.Count; ++i)
        {
            Remove(rootList[i], aTowerNode);
        }
    }

    public static void Load()
    {
        defaultTowerTree = new TowerTree();

        string path = Common.FormPath(Constants.TEXT_FOLDER, TREE_FILE_NAME);
        XmlNode treeNode = Common.LoadXMLNode(path);
        defaultTowerTree.LoadFrom(treeNode);

        defaultTowerTree.Init();
        // Constants.levelIdx is used as the level number for locking.
        defaultTowerTree.UpdateNodes(Constants.levelIdx);
    }
    #endregion

    #region Private methods

    private void UpdateNode(TowerNode aRoot, int aLevelNumber)
    {
        // For example, a node at depth 3 is locked at level 2 and unlocked at level 3.
        aRoot.isLocked = aLevelNumber < aRoot.towerLevel;
        for (int i = 0; i < aRoot.branchList.Count; ++i)
        {
            UpdateNode(aRoot.branchList[i], aLevelNumber);
        }
    }

    private void Init(TowerNode aRoot, int aTowerLevel = 1)
    {
        towerNodeDictionary.Add(aRoot.type, aRoot);

        aRoot.towerLevel = aTowerLevel;
        for (int i = 0; i < aRoot.branchList.Count; ++i)
        {
            // The depth grows by one per level of branching: roots are 1, their branches 2, and so
            // on.
            Init(aRoot.branchList[i], aTowerLevel + 1);
        }
    }

    private void LoadFrom(XmlNode aRootNode)
    {
        // Загружаем дерево
        rootList = new List<TowerNode>();
        XmlNode _listNode = aRootNode.SelectSingleNode("roots");
        XmlNodeList _rootNodes = _listNode.SelectNodes("root");
        for (int i = 0; i < _rootNodes.Count; ++i)
        {
            // DeserializationHelper builds each node together with its branches.
            rootList.Add(DeserializationHelper.XmlToTowerNode(_rootNodes[i]));
        }
    }

    private void Remove(TowerNode aRoot, TowerNode aTowerNode)
    {
        // Only branch lists are searched, so a root node is never removed, and the node stays in
        // towerNodeDictionary.
        if (aRoot.branchList.Contains(aTowerNode))
            aRoot.branchList.Remove(aTowerNode);
        // Each visited node at depth levelIdx or deeper is locked; for example, levelIdx 2 locks
        // depths 2 and 3.
        if (aRoot.towerLevel >= Constants.levelIdx)
            aRoot.isLocked = true;
        for (int i = 0; i < aRoot.branchList.Count; ++i)
        {
            // This recursion runs after the removal, so the removed node's subtree is not visited.
            Remove(aRoot.branchList[i], aTowerNode);
        }
    }
    #endregion
}
