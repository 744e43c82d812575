namespace ngdbf {
    internal class XmlElementName : XmlNameBase {
        /// <summary>
        /// Looks up the cache by the namespace and name joined with a slash, so "item" in "urn:a"
        /// uses the key "urn:a/item"; on a miss it builds a new instance and adds it to the cache.
        /// </summary>
        public static XmlElementName GetOrCreate(string name, string namespaceUri) {
            string key = namespaceUri + "/" + name;
            XmlElementName element = XmlNameCache.Find<XmlElementName>(key);
            if (element == null) {
                element = new XmlElementName(name, namespaceUri);
                XmlNameCache.Add(element);
            }
            return element;
        }
        public XmlElementName(string name, string namespaceUri) : base(name, namespaceUri) {
        }
        /// <summary>
        /// Writes the start tag and closes it at once, so the element comes out empty; a null
        /// LocalName writes nothing.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, XmlWriteContext context) {
            if (LocalName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
