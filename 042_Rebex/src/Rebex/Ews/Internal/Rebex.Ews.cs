namespace Rebex.Ews.Internal {
    internal   class EwsElementName : EwsName {
        /// <summary>
        /// Looks up the name by the key namespace URI, '/', local name (for example "a" in "urn:x"
        /// gives "urn:x/a"), and constructs and caches a new one only when the lookup returns null.
        /// </summary>
        new public static EwsElementName GetOrCreate(string localName, string namespaceUri) {
            EwsElementName name = EwsNameCache.Find<EwsElementName>(namespaceUri + '/' + localName);
            if (name == null) {
                name = new EwsElementName(localName, namespaceUri);
                EwsNameCache.Add(name);
            }
            return name;
        }
        public EwsElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri) {
        }
        /// <summary>
        /// Writes a start tag directly followed by its end tag, with the prefix taken from
        /// EwsPrefixes for the namespace; nothing is written when LocalName is null.
        /// </summary>
        public void WriteEmptyElement(System.Xml.XmlWriter writer, EwsWriteContext context) {
            if (LocalName != null) {
                writer.WriteStartElement(EwsPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            } if (LocalName != null) {
                // Both checks test LocalName, so a start tag is never left without its end tag.
                writer.WriteEndElement();
            }
        }
    }
}
