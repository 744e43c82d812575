/*
 * Reuses element names through a shared cache keyed by namespace and local name, and writes a name
 * as an empty XML element.
 */
namespace Rebex.Ews {
    internal class EwsElementName : EwsQualifiedName {
        public static EwsElementName Get(string localName, string namespaceUri) {
            // The key joins the namespace and the local name with a slash, so a repeated pair can
            // return the cached instance.
            EwsElementName name = EwsNameCache.Find<EwsElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new EwsElementName(localName, namespaceUri);
                EwsNameCache.Add(name);
            }
            return name;
        }

        public EwsElementName(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, EwsWriterContext context) {
            // With a null local name, neither the start nor the end tag is written, which keeps
            // the writer balanced.
            if (LocalName != null) {
                writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
