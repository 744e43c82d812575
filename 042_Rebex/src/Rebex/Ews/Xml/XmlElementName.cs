/*
 * Interns element names in a shared cache and writes them as empty XML elements.
 */
using System.Xml;

namespace Rebex.Ews.Xml
{
    internal class XmlElementName : XmlQualifiedNameBase
    {
        public static XmlElementName Get(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, e.g. "urn:a" and "Item" give
            // "urn:a/Item".
            XmlElementName name = XmlNameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new XmlElementName(localName, namespaceUri);
                XmlNameCache.Add(name);
            }
            return name;
        }

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        public void WriteEmpty(XmlWriter writer, SerializationContext context)
        {
            // A null local name writes nothing; otherwise a start tag plus an end tag form an
            // empty element.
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
}
