/*
 * Looks up or creates element-name objects keyed by namespace and local name, and writes an empty
 * XML element.
 */
using System.Xml;

namespace bbxbl {
    internal class XmlElementName : kiewt {

        public static XmlElementName GetOrCreate(string name, string ns) {
            // The key joins namespace and name with a slash, so namespace "urn:a" and name "b"
            // give "urn:a/b".
            XmlElementName item = nmyjr.mkpmo<XmlElementName>(ns + "/" + name);
            if (item == null) {
                item = new XmlElementName(name, ns);
                nmyjr.gzikk(item);
            }
            return item;
        }

        public XmlElementName(string name, string ns): base(name, ns) {
        }

        /// <summary>
        /// Both checks test audfx, so a start tag is always closed, and nothing is written when
        /// audfx is null.
        /// </summary>
        public void WriteEmptyElement(System.Xml.XmlWriter xmlw, samvd streamBase) {
            if (audfx != null) {
                xmlw.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
            }
            if (audfx != null) {
                xmlw.WriteEndElement();
            }
        }
    }
}
