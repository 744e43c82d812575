/*
 * Element names are looked up by a key built from namespace and local name, with a new one built
 * and passed to lidmc.llgfy when the lookup returns null.
 */
namespace rfovq {
    internal class ElementName : pvdnq {
        public static ElementName GetOrCreate(string localName, string namespaceUri) {
            // For example, namespace "urn:x" and local name "Item" give the key "urn:x/Item".
            ElementName name = lidmc.dtzlp<ElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new ElementName(localName, namespaceUri);
                lidmc.llgfy(name);
            }
            return name;
        }
        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteEmptyElement(System.Xml.XmlWriter writer, hquke context) {
            // Writes nothing when iuswq is null; otherwise it emits an empty element named iuswq
            // in namespace vtnpw.
            if (iuswq != null) {
                writer.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
            }
            if (iuswq != null) {
                writer.WriteEndElement();
            }
        }
    }
}
