/*
 * Writes an XML element with no content, keeping one instance per namespace and local name in a
 * shared lookup that GetOrCreate fills on first request.
 */
namespace psmwo {
    internal class AutodiscoverEmptyElement : tahkh {
        public static AutodiscoverEmptyElement GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins namespace URI and local name with a slash, so "urn:a" and "B"
            // give "urn:a/B".
            AutodiscoverEmptyElement element = lfgrd.eckhf<AutodiscoverEmptyElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new AutodiscoverEmptyElement(localName, namespaceUri);
                lfgrd.hgvpk(element);
            }
            return element;
        }
        public AutodiscoverEmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteEmpty(System.Xml.XmlWriter writer, vbuei value) {
            // When kthil is null nothing is written; otherwise the paired start and end calls
            // produce an empty element.
            if (kthil != null) {
                writer.WriteStartElement(qkwlo.pwiss(fbthq), kthil, fbthq);
            }
            if (kthil != null) {
                writer.WriteEndElement();
            }
        }
    }
}
