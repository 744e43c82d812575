/*
 * Writes an empty XML element for a qualified name, reusing instances stored in a shared name
 * cache.
 */
namespace Acme.Ews.Serialization {
    internal class EwsEmptyElement : EwsQualifiedName {
        public static EwsEmptyElement Get(string localName, string namespaceUri) {
            // The cache key joins the namespace and local name with a slash, e.g. "urn:x" and
            // "Item" give "urn:x/Item".
            EwsEmptyElement element = EwsNameCache.Find<EwsEmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new EwsEmptyElement(localName, namespaceUri);
                EwsNameCache.Add(element);
            }
            return element;
        }
        public EwsEmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(System.Xml.XmlWriter writer, EwsWriteContext context) {
            // A null local name writes nothing; otherwise the start and end tags are written back
            // to back.
            if (LocalName != null) {
                writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
