/*
 * Hands out shared element names through NameCache, creating and adding one when none is found,
 * and writes an empty element for a name.
 */
using System.Xml;

namespace Rebex.Ews.Serialization {
    internal class ElementName : QualifiedNameBase {
        public static ElementName Get(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            ElementName name = NameCache.Find<ElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new ElementName(localName, namespaceUri);
                NameCache.Add(name);
            }
            return name;
        }

        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void WriteEmpty(XmlWriter writer, WriterContext context) {
            // A null LocalName writes nothing; both checks match, so the start and end tags stay
            // paired.
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
