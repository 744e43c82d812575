/*
 * Hands out one shared element per namespace and local name, creating and registering it when the
 * lookup misses, and writes it as a start tag that is closed at once.
 */
namespace tkxsy {
    internal class EmptyElement : omxvq {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri) {
            // The key joins both parts, so "urn:a" and "item" give "urn:a/item".
            EmptyElement element = jmjuo.aqxsi<EmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EmptyElement(localName, namespaceUri);
                jmjuo.wafxb(element);
            }
            return element;
        }

        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void Write(System.Xml.XmlWriter writer, ivpem context) {
            if (etffm != null) {
                writer.WriteStartElement(bdnjd.gykny(kpkkk), etffm, kpkkk);
            }
            // This repeats the test above, so an end tag is written only when a start tag was.
            if (etffm != null) {
                writer.WriteEndElement();
            }
        }
    }
}
