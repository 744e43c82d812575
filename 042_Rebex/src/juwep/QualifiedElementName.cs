/*
 * Returns the name object found under a key built from namespace and local name, creating and
 * registering one if none exists, and writes the name as an empty XML element.
 */
namespace juwep {
    internal class QualifiedElementName : pzohv {
        public static QualifiedElementName GetOrCreate(string localName, string namespaceUri) {
            // For example, namespace "urn:a" and name "item" give the key "urn:a/item".
            QualifiedElementName name = pzfkm.jkqwm<QualifiedElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new QualifiedElementName(localName, namespaceUri);
                pzfkm.svsks(name);
            }
            return name;
        }
        public QualifiedElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteEmptyElement(System.Xml.XmlWriter writer, tmxjt context) {
            // Nothing is written when nulir is null; otherwise the element has no content.
            if (nulir != null) {
                writer.WriteStartElement(rkyfx.eqczd(aofhb), nulir, aofhb);
            }
            if (nulir != null) {
                writer.WriteEndElement();
            }
        }
    }
}
