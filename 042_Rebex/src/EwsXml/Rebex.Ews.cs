/*
 * Keeps one cached instance per namespace and local name, and writes that element as an empty
 * start/end pair with no attributes or content.
 */
namespace EwsXml {
    internal class EmptyElementType : XmlTypeInfo {
        public static EmptyElementType GetOrCreate(string name, string namespaceUri) {
            // The cache key joins namespace and name with a slash, so "urn:x" and "Item" look up
            // "urn:x/Item"; a miss creates and registers a new instance.
            EmptyElementType type = XmlTypeCache.Find<EmptyElementType>(namespaceUri + "/" + name);
            if (type == null) {
                type = new EmptyElementType(name, namespaceUri);
                XmlTypeCache.Register(type);
            }
            return type;
        }
        public EmptyElementType(string name, string namespaceUri) : base(name, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, SerializationContext context) {
            // A null LocalName writes nothing; both checks must agree so that start and end calls
            // stay paired.
            if (LocalName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
