/*
 * Reuses element names through a name cache and writes them as empty elements, with the namespace
 * prefix looked up from the namespace URI.
 */
using System.Xml;

namespace Rebex.Ews.Serialization {
    internal class XmlElementName : XmlQualifiedNameBase {
        public static XmlElementName Get(string localName, string namespaceUri) {
            // The cache key joins the namespace and the local name with a slash, so "ns" and
            // "Item" give "ns/Item".
            XmlElementName name = NameCache.Find<XmlElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new XmlElementName(localName, namespaceUri);
                NameCache.Add(name);
            }
            return name;
        }
        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        /// <summary>
        /// A null LocalName writes nothing at all.
        /// </summary>
        public void WriteEmptyElement(XmlWriter writer, SerializationContext context) {
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
