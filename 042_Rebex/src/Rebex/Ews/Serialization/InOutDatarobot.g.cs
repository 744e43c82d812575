namespace Rebex.Ews.Serialization {
    internal class EmptyElementType : XmlElementTypeBase {
        public static EmptyElementType GetOrCreate(string name, string namespaceUri) {
            EmptyElementType type = XmlTypeRegistry.Find<EmptyElementType>(namespaceUri + "/" + name);
            if (type == null) {
                type = new EmptyElementType(name, namespaceUri);
                XmlTypeRegistry.Register(type);
            }
            return type;
        }

        public EmptyElementType(string name, string namespaceUri) : base(name, namespaceUri) {
        }

        public void Write(global::System.Xml.XmlWriter writer, XmlSerializationContext context) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
