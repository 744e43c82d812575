/*
 * Interns element names in a shared cache keyed by namespace and local name, and writes them as
 * empty elements.
 */
namespace Rebex.Ews.Xml {
    internal class ElementName : QualifiedName {
        public static ElementName Get(string localName, string namespaceUri) {
            // The key joins namespace and name with a slash, so ("urn:a", "Item") looks up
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
        public void WriteEmpty(System.Xml.XmlWriter writer, SerializationContext context) {
            // A null local name writes nothing at all.
            if (LocalName != null) {
                writer.WriteStartElement(Namespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            // Uses the same check as the start tag, so an end tag is written only when a start tag
            // was.
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
