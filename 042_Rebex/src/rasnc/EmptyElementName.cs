/*
 * Provides element names that write as empty elements: it looks one up through ciatp.rnkkh,
 * creates it and passes it to ciatp.tfkpi when absent, then writes a start tag followed directly
 * by its end tag.
 */
using System.Xml;

namespace rasnc {
    internal class EmptyElementName: xmckb {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            EmptyElementName element = ciatp.rnkkh<EmptyElementName>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EmptyElementName(localName, namespaceUri);
                ciatp.tfkpi(element);
            }
            return element;
        }
        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }
        public void WriteEmpty(XmlWriter writer, lijsy context) {
            // Both tags depend on kplmf being non-null, so when it is null nothing is written.
            if (kplmf != null) {
                writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
            }
            if (kplmf != null) {
                writer.WriteEndElement();
            }
        }
    }
}
