/*
 * Reuses one registered instance per namespace and local name, creating and registering it on
 * first request, and writes it as an empty XML element with local name qrzii, namespace xpwoc and
 * a prefix from bldbr.viill.
 */
using System.Xml;

namespace jcgbt {
    internal class hhyhk : seqty {
        public static hhyhk jobuh(string localName, string namespaceUri) {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            hhyhk element = zbsjj.xnltw<hhyhk>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new hhyhk(localName, namespaceUri);
                zbsjj.fbptp(element);
            }
            return element;
        }
        public hhyhk(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void kxjrz(XmlWriter writer, ytads context) {
            if (qrzii != null) {
                writer.WriteStartElement(bldbr.viill(xpwoc), qrzii, xpwoc);
            }
            // End follows start directly, so the element is empty; nothing is written when qrzii
            // is null.
            if (qrzii != null) {
                writer.WriteEndElement();
            }
        }
    }
}
