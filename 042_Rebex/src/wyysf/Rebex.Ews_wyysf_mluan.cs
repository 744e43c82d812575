namespace wyysf {
    internal class CachedXmlElement : hdcnz {
        public static CachedXmlElement GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins namespace and local name with a slash, so "urn:x" and "Item"
            // give "urn:x/Item".
            CachedXmlElement element = nvwtg.xfovx<CachedXmlElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new CachedXmlElement(localName, namespaceUri);
                nvwtg.elkdl(element);
            }
            return element;
        }
        public CachedXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteTo(System.Xml.XmlWriter writer, jfjxt context) {
            // Writes nothing when aezpz is null; otherwise it writes an empty element.
            if (aezpz != null) {
                writer.WriteStartElement(cshky.xofcp(kumia), aezpz, kumia);
            }
            // Same test as above, so an end tag is written only after a matching start tag.
            if (aezpz != null) {
                writer.WriteEndElement();
            }
        }
    }
}
