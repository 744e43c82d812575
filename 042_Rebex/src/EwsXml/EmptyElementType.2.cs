/*
 * Writes an XML element with no content, and keeps one shared instance per namespace and name in a
 * registry.
 */
namespace EwsXml {
    internal class EmptyElementType : XmlTypeBase {
        public static EmptyElementType GetOrCreate(string name, string ns) {
            // The registry key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementType type = TypeRegistry.Find<EmptyElementType>(ns + "/" + name);
            if (type == null) {
                type = new EmptyElementType(name, ns);
                TypeRegistry.Register(type);
            }
            return type;
        }
        public EmptyElementType(string name, string ns) : base(name, ns) {
        }
        /// <summary>
        /// With a null Name nothing is written; otherwise the start and end calls give an empty
        /// element with Namespace's prefix.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, WriteContext context) {
            if (Name != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            }
            if (Name != null) {
                writer.WriteEndElement();
            }
        }
    }
}
