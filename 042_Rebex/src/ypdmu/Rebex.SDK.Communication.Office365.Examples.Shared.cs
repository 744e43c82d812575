/*
 * Finds or creates element names keyed by namespace and local name, then writes a name as an empty
 * XML element.
 */
namespace ypdmu {
    internal class ElementName : qbvet {
        public static ElementName GetOrCreate(string localName, string namespaceUri) {
            // The key joins the namespace and the local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            ElementName name = aeosr.giobw<ElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new ElementName(localName, namespaceUri);
                aeosr.glsls(name);
            }

            return name;
        }
        public ElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri) {
        }
        public void WriteEmpty(System.Xml.XmlWriter writer, ndbsg context) {
            // When qksfb is null, nothing is written; otherwise the start and end tags are written
            // back to back, making an element with no content.
            if (qksfb != null)
                writer.WriteStartElement(pvtbq.tkuyf(eioox), qksfb, eioox);
            if (qksfb != null)
                writer.WriteEndElement();
        }
    }
}
