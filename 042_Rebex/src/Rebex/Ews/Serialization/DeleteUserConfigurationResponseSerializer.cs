/*
 * Writes an empty XML element, with no attributes or children, and reuses serializer instances
 * through a shared cache looked up by namespace and element name.
 */
namespace Rebex.Ews.Serialization {
    internal class DeleteUserConfigurationResponseSerializer : XmlElementSerializer {
        public static DeleteUserConfigurationResponseSerializer GetInstance(string elementName, string namespaceUri) {
            // The cache key joins namespace and element with a slash, so "urn:x" and "Resp" give
            // "urn:x/Resp".
            DeleteUserConfigurationResponseSerializer serializer = SerializerCache.Get<DeleteUserConfigurationResponseSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) {
                serializer = new DeleteUserConfigurationResponseSerializer(elementName, namespaceUri);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        public DeleteUserConfigurationResponseSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, SerializationContext context) {
            // With a null ElementName, Write outputs nothing, so no unmatched start or end tag is
            // emitted.
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(this.NamespaceUri), this.ElementName, this.NamespaceUri);
            }
            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
