/*
 * Caches element names by namespace and local name, and writes each as an empty XML element.
 */
using System.Xml;

namespace bnybt {
    internal class EmptyElementName : txbmh {
        public static EmptyElementName GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, e.g. "urn:a" and "b" give
            // "urn:a/b".
            EmptyElementName name = lnrwg.cjxsq<EmptyElementName>(namespaceUri + "/" + localName);
            if (name == null) {
                name = new EmptyElementName(localName, namespaceUri);
                // Registered so later lookups with the same key return this instance.
                lnrwg.amtej(name);
            }
            return name;
        }
        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteTo(XmlWriter writer, rmxbn context) {
            // Nothing is written when tdhnb is null; otherwise the start and end tags are paired
            // with no content between them.
            if (tdhnb != null) {
                writer.WriteStartElement(ppisx.xnumq(xfzde), tdhnb, xfzde);
            }
            if (tdhnb != null) {
                writer.WriteEndElement();
            }
        }
    }
}
