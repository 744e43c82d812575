/*
 * Emits an XML element with no content, with instances fetched from or registered in ogcse under a
 * key made of namespace URI and local name.
 */
namespace advmj {
    internal class EmptyElement : vkrgc {
        public static EmptyElement GetOrCreate(string localName, string namespaceUri) {
            // Key example: "urn:a" and "Item" give "urn:a/Item".
            EmptyElement element = ogcse.wighd<EmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EmptyElement(localName, namespaceUri);
                ogcse.hmdac(element);
            }
            return element;
        }
        
        public EmptyElement(string localName, string namespaceUri) : 
                base(localName, namespaceUri) {
        }

        public void Write(global::System.Xml.XmlWriter writer, ttcoz value) {
            // A null ozxbh skips both tags, so nothing is written.
            if ((this.ozxbh != null)) {
                writer.WriteStartElement(enezq.fcgkt(this.jnmvw), this.ozxbh, this.jnmvw);
            }
            if ((this.ozxbh != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
