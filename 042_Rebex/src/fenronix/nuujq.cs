/*
 * Gets or creates one shared element for each namespace and local name pair, and writes it to an
 * XmlWriter as an empty element whose prefix is looked up from its namespace.
 */
using System.Xml;

namespace fenronix {
    internal class nuujq : ghkpu {
        public static nuujq gvwxa(string localName, string namespaceUri) {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            nuujq element = teujk.vpmue<nuujq>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new nuujq(localName, namespaceUri);
                // Registering the new element lets later calls with the same pair find this
                // instance.
                teujk.zuivc(element);
            }
            return element;
        }
        public nuujq(string localName, string namespaceUri)
            : base(localName, namespaceUri) {
        }
        public void smcdd(System.Xml.XmlWriter writer, gozcn context) {
            // Nothing is written when xkqll is null; otherwise the start tag is closed right after
            // it.
            if (this.xkqll != null)
            {
                writer.WriteStartElement(this.oawsf.iqlmn(dupuu), this.xkqll, this.dupuu);
            }
            if (this.xkqll != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
