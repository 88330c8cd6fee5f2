using System;
using System.Globalization;
using System.Xml;
using UnityEngine;

/// <summary>
/// Paths and XML helpers shared by the loaders. Values are kept in attributes of their node.
/// </summary>
public static class Common
{
    /// <summary>
    /// Joins a Resources folder and a name: ("Text", "towers") gives "Text/towers".
    /// </summary>
    public static string FormPath(string aFolder, string aName)
    {
        return aFolder.TrimEnd('/') + "/" + aName;
    }

    /// <summary>
    /// Root node of the XML text asset at the given Resources path.
    /// </summary>
    public static XmlNode LoadXMLNode(string aPath)
    {
        TextAsset asset = Resources.Load<TextAsset>(aPath);
        if (asset == null)
        {
            throw new ArgumentException("No XML resource at " + aPath);
        }
        XmlDocument document = new XmlDocument();
        document.XmlResolver = null;
        document.LoadXml(asset.text);
        return document.DocumentElement;
    }

    /// <summary>
    /// Reads the named attribute into aValue; a missing one leaves aValue as it was and gives false.
    /// </summary>
    public static bool ReadData<T>(XmlNode aNode, string aName, ref T aValue)
    {
        XmlAttribute attribute = aNode.Attributes == null ? null : aNode.Attributes[aName];
        if (attribute == null)
        {
            return false;
        }
        aValue = (T)Convert.ChangeType(attribute.Value, typeof(T), CultureInfo.InvariantCulture);
        return true;
    }

    /// <summary>
    /// Appends a new child element.
    /// </summary>
    public static XmlNode CreateNode(XmlNode aParent, string aName)
    {
        XmlDocument document = aParent as XmlDocument ?? aParent.OwnerDocument;
        return aParent.AppendChild(document.CreateElement(aName));
    }

    /// <summary>
    /// Appends a new child element in place of any child of that name.
    /// </summary>
    public static XmlNode ForceCreateNode(XmlNode aParent, string aName)
    {
        XmlNode oldNode;
        while ((oldNode = aParent.SelectSingleNode(aName)) != null)
        {
            aParent.RemoveChild(oldNode);
        }
        return CreateNode(aParent, aName);
    }
}
