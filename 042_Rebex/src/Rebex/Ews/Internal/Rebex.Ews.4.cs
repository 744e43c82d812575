/*
 * Represents an XML element with no content: GetOrCreate reuses an instance from ElementCache or
 * adds a new one, and Write emits a start tag and an immediate end tag.
 */
namespace Rebex.Ews.Internal {
    internal class EmptyElement : ElementBase {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri) {
            // The lookup key is the namespace URI, a slash, then the local name.
            EmptyElement element = ElementCache.Find<EmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EmptyElement(localName, namespaceUri);
                ElementCache.Add(element);
            }
            return element;
        }
        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, WriteContext context) {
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
