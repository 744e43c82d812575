/*
 * Keeps one instance per namespace URI and local name, looked up via ibqnk.wswpj and created and
 * passed to ibqnk.nqsjo on a miss. It writes itself as an XML element when lulcw is set.
 */
namespace tvgfa {
    internal class SharingOutFolderParameterProperties : fcnwt {
        public static SharingOutFolderParameterProperties GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins the URI and name with a slash, so "urn:x" and "a" give
            // "urn:x/a".
            SharingOutFolderParameterProperties properties = ibqnk.wswpj<SharingOutFolderParameterProperties>(namespaceUri + "/" + localName);
            if (properties == null) {
                properties = new SharingOutFolderParameterProperties(localName, namespaceUri);
                ibqnk.nqsjo(properties);
            }
            return properties;
        }
        public SharingOutFolderParameterProperties(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteTo(System.Xml.XmlWriter writer, ztamg context) {
            if (lulcw != null) {
                writer.WriteStartElement(iutph.pxsue(hbkmc), lulcw, hbkmc);
            }
            // Repeats the start-tag check, so the end tag is written only when a start tag was.
            if (lulcw != null) {
                writer.WriteEndElement();
            }
        }
    }
}
