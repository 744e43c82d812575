/*
 * Hands out cached element-name instances, creating and caching one on a miss, and writes each
 * name as an empty XML element.
 */
namespace EwsXml {
    internal class EwsElementName : QualifiedXmlName {
        public static EwsElementName GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins namespace and local name, so "urn:x" and "Item" give
            // "urn:x/Item".
            EwsElementName name = NameCache.Find<EwsElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new EwsElementName(localName, namespaceUri);
                NameCache.Add(name);
            }
            return name;
        }
        public EwsElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteElement(System.Xml.XmlWriter writer, EwsWriteContext context) {
            // A null local name writes nothing, and the matching check below keeps start and end
            // elements paired.
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
