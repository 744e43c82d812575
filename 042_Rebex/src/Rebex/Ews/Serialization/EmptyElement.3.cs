/*
 * Writes an XML element with no content, looking up a registered instance by namespace and local
 * name before creating and registering a new one.
 */
namespace Rebex.Ews.Serialization {
    using System.Xml;
    
    internal class EmptyElement : ElementDefinition {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins the namespace and the local name with a slash, so "urn:a" and
            // "Item" give "urn:a/Item".
            EmptyElement element = ElementRegistry.Find<EmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EmptyElement(localName, namespaceUri);
                ElementRegistry.Register(element);
            }
            return element;
        }
        
        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        
        public void Write(XmlWriter writer, SerializationContext context) {
            // A null local name writes nothing. Otherwise the start tag is closed at once, which
            // leaves the element empty.
            if (this.LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            if (this.LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
