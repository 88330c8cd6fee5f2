/*
 * Builds XML for the loaders to read: the AddChildNode overloads make a child through
 * Common.CreateNode and hand it back for further writing. The attribute variants all funnel into
 * AddChildNodeWithAttributes, and the WriteNode overloads store a single value as an attribute of
 * the node itself. Every attribute goes through SetAttribute.
 */
using System.Globalization;
using System.Xml;

/// <summary>
/// Writers for the XML the loaders read: values as attributes, lists as child elements.
/// </summary>
public static class XmlNodeExtensions
{
    public static XmlNode AddChildNode(this XmlNode aNode, string aName)
    {
        return Common.CreateNode(aNode, aName);
    }

    public static XmlNode AddChildNode(this XmlNode aNode, string aName, string aText)
    {
        XmlNode child = Common.CreateNode(aNode, aName);
        child.InnerText = aText;
        return child;
    }

    public static XmlNode AddChildNode(this XmlNode aNode, string aName, string[] anAttributeNames, string[] anAttributeValues)
    {
        return AddChildNodeWithAttributes(aNode, aName, anAttributeNames, anAttributeValues);
    }

    public static XmlNode AddChildNodeWithAttribute(this XmlNode aNode, string aName, string anAttributeName, string anAttributeValue)
    {
        return AddChildNodeWithAttributes(aNode, aName, new string[] { anAttributeName }, new string[] { anAttributeValue });
    }

    public static XmlNode AddChildNodeWithAttributes(this XmlNode aNode, string aName, string[] anAttributeNames, string[] anAttributeValues)
    {
        XmlNode child = Common.CreateNode(aNode, aName);
        // Names and values pair by index, and the loop counts names, so the values array must be
        // at least as long as the names; extra values are dropped.
        for (int i = 0; i < anAttributeNames.Length; ++i)
        {
            SetAttribute(child, anAttributeNames[i], anAttributeValues[i]);
        }
        return child;
    }

    public static void WriteNode(this XmlNode aNode, string aName, bool aValue)
    {
        SetAttribute(aNode, aName, aValue.ToString());
    }

    public static void WriteNode(this XmlNode aNode, string aName, float aValue)
    {
        // Invariant formatting writes 0.5f as "0.5" on any locale, so the numbers read back the
        // same everywhere.
        SetAttribute(aNode, aName, aValue.ToString(CultureInfo.InvariantCulture));
    }

    public static void WriteNode(this XmlNode aNode, string aName, int aValue)
    {
        SetAttribute(aNode, aName, aValue.ToString(CultureInfo.InvariantCulture));
    }

    private static void SetAttribute(XmlNode aNode, string aName, string aValue)
    {
        // SetNamedItem replaces an attribute of the same name, so writing a name twice keeps the
        // last value.
        XmlAttribute attribute = aNode.OwnerDocument.CreateAttribute(aName);
        attribute.Value = aValue;
        aNode.Attributes.SetNamedItem(attribute);
    }
}
