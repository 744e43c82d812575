/*
 * Writes a content-free XML element; GetOrCreate shares one descriptor per namespace and local
 * name, and Write emits a start tag closed at once.
 */
namespace ccwsx {
    internal class EmptyElementDescriptor : ugydj {
        public static EmptyElementDescriptor GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and name with a slash, e.g. "urn:x" and "item" give
            // "urn:x/item".
            EmptyElementDescriptor descriptor = igtto.afuul<EmptyElementDescriptor>(namespaceUri + "/" + localName);
            if (descriptor == null) {
                descriptor = new EmptyElementDescriptor(localName, namespaceUri);
                // Registered so later calls with this key reuse it.
                igtto.fzwoy(descriptor);
            }
            return descriptor;
        }
        public EmptyElementDescriptor(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, jrnmc context) {
            if (udodl != null) {
                writer.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
            }
            // Same check as above, so the end tag is written only when a start tag was.
            if (udodl != null) {
                writer.WriteEndElement();
            }
        }
    }
}
