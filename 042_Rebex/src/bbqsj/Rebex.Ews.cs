/*
 * Caches element names keyed by namespace and local name, and writes an element with no content
 * when the name's inherited field is set.
 */
namespace bbqsj {
    internal class CachedElementName : elvgs {
        public static CachedElementName GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, so "a" in "urn:x" gives
            // "urn:x/a".
            CachedElementName a = tvtck.ikdix<CachedElementName>(namespaceUri + "/" + localName);
            if (a == null) {
                a = new CachedElementName(localName, namespaceUri);
                tvtck.dptxk(a);
            }
            return a;
        }
        public CachedElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteEmptyElement(System.Xml.XmlWriter writer, hocrc context) {
            // When fhhti is null, nothing is written.
            if (fhhti != null) {
                writer.WriteStartElement(fzamb.sspci(sjjgf), fhhti, sjjgf);
            }
            if (fhhti != null) {
                writer.WriteEndElement();
            }
        }
    }
}
