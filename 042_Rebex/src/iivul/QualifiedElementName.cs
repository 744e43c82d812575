/*
 * Looks up or creates a qualified element name by a combined namespace and local-name key, and
 * writes it to an XmlWriter as an element with no content.
 */
namespace iivul {
    internal class QualifiedElementName : epolu {
        public static QualifiedElementName GetOrCreate(string localName, string namespaceUri) {
            // The key is namespaceUri, a slash, then localName; for example "urn:x" and "item"
            // give "urn:x/item".
            QualifiedElementName name = nsyjw.uawbk<QualifiedElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new QualifiedElementName(localName, namespaceUri);
                nsyjw.kqdce(name);
            }
            return name;
        }
        public QualifiedElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteEmptyElement(System.Xml.XmlWriter writer, ysehf context) {
            if (lpcue != null) {
                writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
            }
            // Uses the same check as the start call, so an end tag is written only after a
            // matching start tag and the writer stays balanced.
            if (lpcue != null) {
                writer.WriteEndElement();
            }
        }
    }
}
