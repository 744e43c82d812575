/*
 * Writes a bodiless XML element for a given namespace and local name, keeping one shared instance
 * per pair in a type registry.
 */
namespace Rebex.Ews.Internal {
    internal class EmptyElementType : XmlTypeBase {
        public static EmptyElementType GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "Item"
            // give "urn:a/Item".
            EmptyElementType type = TypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + localName);
            if (type == null) {
                type = new EmptyElementType(localName, namespaceUri);
                TypeRegistry.Register(type);
            }
            return type;
        }
        public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, SerializationContext context) {
            // When LocalName is null, nothing is written.
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
