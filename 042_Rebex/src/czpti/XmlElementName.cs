/*
 * Gets or builds element-name objects keyed by namespace and qualified name, and writes each one
 * as an empty XML element.
 */
using System.Xml;

namespace czpti {
    internal class XmlElementName : zvbxx {

        public static XmlElementName GetInstance(string qname, string namespce) {
            // The lookup key joins the namespace and the name with a slash, so "urn:a" and "item"
            // give "urn:a/item".
            XmlElementName inst = swofx.rmcfm<XmlElementName>(namespce + "/" + qname);
            if (inst == null) {
                inst = new XmlElementName(qname, namespce);
                swofx.myyhn(inst);
            }
            return inst;
        }

        public XmlElementName(string qname, string namespce)
            : base(qname, namespce) {
        }

        /// <summary>
        /// Writes a start tag and closes it at once, so the element has no content. Nothing is
        /// written when btflv is null.
        /// </summary>
        public void WriteElement(XmlWriter writer, xfiss editor) {
            if (btflv != null) {
                writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
            }
            if (btflv != null) {
                writer.WriteEndElement();
            }
        }
    }
}
