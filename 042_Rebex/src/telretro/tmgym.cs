/*
 * Caches element descriptors by namespace and local name, and writes each one as an empty XML
 * element.
 */
namespace telretro {
    using System.Xml;
    internal class tmgym : woczo {
        public static tmgym apvwb(string localName, string namespaceUri) {
            // The key is the namespace, a slash, then the local name ("urn:a" and "b" give
            // "urn:a/b"); on a miss, a new descriptor is created and registered for reuse.
            tmgym result = zdnuw.qjndl<tmgym>(namespaceUri + "/" + localName);
            if (result == null) {
                result = new tmgym(localName, namespaceUri);
                zdnuw.ccelz(result);
            }
            return result;
        }
        public tmgym(string localName, string namespaceUri) : base(localName, namespaceUri) { }
        public void clrlo(XmlWriter writer, hplol context) {
            if (efknt!= null) {
                writer.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
            }
            // Repeats the null check so an end tag is written only after a start tag.
            if (efknt!= null) {
                writer.WriteEndElement();
            }
        }
    }
}
