/*
 * Reuses cached XML element names and writes an element with no content under its namespace's
 * prefix.
 */
using System.Xml;
using Ews.Internal;

namespace Ews.Internal
{
    internal class XmlElementName : XmlQualifiedNameBase
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
    // The cache key joins the URI and local name with a slash, so "urn:x" and "Item" give
    // "urn:x/Item".
    XmlElementName name = XmlNameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
    if (name == null)
    {
    name = new XmlElementName(localName, namespaceUri);
    XmlNameCache.Add(name);
    }
    return name;
        }

        public XmlElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteEmptyElement(XmlWriter writer, SerializationContext context)
        {
    if (LocalName != null)
    {
    writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
    }
    // This repeats the start check, so a null local name writes nothing and the tags stay
    // balanced.
    if (LocalName != null)
    {
    writer.WriteEndElement();
    }
        }
    }
}
