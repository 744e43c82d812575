/*
 * Element names are shared through a cache keyed by namespace and local name, and each name can
 * write itself as an empty XML element.
 */
using System.Xml;

namespace Rebex.Ews.Entities {
    internal class ElementName : QualifiedNameBase {

        public static ElementName GetOrCreate(string localName, string namespaceUri) {
            // The cache key joins namespace and local name with a slash, so namespace "n" and name
            // "a" look up "n/a".
            ElementName @as = NameCache.Get<ElementName>(namespaceUri + "/" + localName);
            if (@as == null) {
                @as = new ElementName(localName, namespaceUri);
                NameCache.Add(@as);
            }
            return @as;
        }

        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void WriteEmptyElement(XmlWriter writer, WriteContext context) {
            // A null local name writes nothing at all.
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
