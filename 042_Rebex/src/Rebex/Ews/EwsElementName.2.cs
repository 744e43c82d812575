/*
 * Keeps one cached instance per namespace and local name, and writes a name as an empty XML
 * element.
 */
namespace Rebex.Ews {
    internal class EwsElementName : EwsQualifiedName {
        public static EwsElementName Get(string name, string namespaceUri) {
            // The key joins namespace and name with a slash, so "ns" and "Item" give "ns/Item".
            EwsElementName elementName = EwsNameCache.Find<EwsElementName>(namespaceUri + "/" + name);
            if (elementName == null) {
                elementName = new EwsElementName(name, namespaceUri);
                EwsNameCache.Add(elementName);
            }
            return elementName;
        }

        public EwsElementName(string name, string namespaceUri)
            : base(name, namespaceUri) {
        }

        public void WriteTo(System.Xml.XmlWriter writer, EwsWriteContext context) {
            // A null local name writes nothing; otherwise the start and end tags form an empty
            // element.
            if (LocalName != null) {
                writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }

    }
}
