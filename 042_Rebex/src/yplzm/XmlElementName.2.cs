namespace yplzm {
    internal class XmlElementName : ijiyd {
        public static XmlElementName GetOrCreate(string name, string ns) {
            // The key joins ns and name with a slash, e.g. "urn:x/item"; a new instance is built
            // and passed to vqeau.yvvsd only when ztdaj returns null.
            XmlElementName element = vqeau.ztdaj<XmlElementName>(ns + "/" + name);
            if (element == null) {
                element = new XmlElementName(name, ns);
                vqeau.yvvsd(element);
            }
            return element;
        }
        public XmlElementName(string name, string ns) : base(name, ns) {
        }
        public void WriteEmptyElement(System.Xml.XmlWriter writer, jnhek context) {
            // Nothing is written when zqjae is null; otherwise the start and end tags are written
            // back to back, forming an empty element.
            if (zqjae != null) {
                writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
            }
            if (zqjae != null) {
                writer.WriteEndElement();
            }
        }
    }
}
