/*
 * Looks up an element name by a key built from its namespace and local name, creating and
 * registering one when none is found, and can write it as an empty element.
 */
namespace rudkg {
    internal class XmlElementName : ukeen {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri) {
            // For namespace "urn:x" and local name "a" the key is "urn:x/a".
            XmlElementName name = tzomv.ieqoa<XmlElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new XmlElementName(localName, namespaceUri);
                tzomv.tyysn(name);
            }
            return name;
        }
        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteEmpty(System.Xml.XmlWriter writer, sfbaj context) {
            if (rgtpb != null) {
                writer.WriteStartElement(hjxpo.ggpqe(iduea), rgtpb, iduea);
            }
            // Repeats the check above so start and end calls stay paired; when rgtpb is null
            // nothing is written.
            if (rgtpb != null) {
                writer.WriteEndElement();
            }
        }
    }
}
