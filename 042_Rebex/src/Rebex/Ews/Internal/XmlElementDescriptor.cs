/*
 * Describes an XML element by name and namespace, reuses one instance per pair through a shared
 * cache, and writes itself as an empty element.
 */
namespace Rebex.Ews.Internal;

internal class XmlElementDescriptor: XmlElementName
{
    public static XmlElementDescriptor GetOrCreate(string elementName, string xmlNamespace)
    {
        // The cache key joins namespace and name with a slash, so namespace "urn:a" and name
        // "Item" give "urn:a/Item".
        XmlElementDescriptor b = XmlElementNameCache.Find<XmlElementDescriptor>(xmlNamespace + "/" + elementName);
        if (b == null)
        {
            b = new XmlElementDescriptor(elementName, xmlNamespace);
            XmlElementNameCache.Add(b);
        }
        return b;
    }

    public XmlElementDescriptor(string elementName, string xmlNamespace)
    : base(elementName, xmlNamespace)
    {
    }

    public void Write(System.Xml.XmlWriter writer, WriteContext context)
    {
        // With a null local name, Write emits nothing.
        if (LocalName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
        }
        if (LocalName != null)
        {
            writer.WriteEndElement();
        }
    }
}
