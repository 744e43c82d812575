/*
 * Gets XmlElementName instances by a namespace-slash-name key through unlnv, creating one when the
 * lookup returns null, and writes an instance as an empty XML element.
 */
namespace ekzwm {
    internal class XmlElementName : flhhl {
        public static XmlElementName Get(string name, string nespace) {
            // For name "a" and nespace "urn:x", the key is "urn:x/a".
            XmlElementName a = unlnv.ctsjp<XmlElementName>(nespace + "/" + name);
            if (a == null) {
                a = new XmlElementName(name, nespace);
                unlnv.zmwkj(a);
            }

            return a;
        }

        public XmlElementName(string name, string nespace) : base(name, nespace) {
        }

        public void WriteElement(System.Xml.XmlWriter writer, gftbj context) {
            // With wwxre null nothing is written; otherwise the start tag is closed at once,
            // giving an empty element.
            if (wwxre != null) {
                writer.WriteStartElement(tnwai.uylbc(epkmj), wwxre, epkmj);
            }

            if (wwxre != null) {
                writer.WriteEndElement();
            }
        }
    }
}
