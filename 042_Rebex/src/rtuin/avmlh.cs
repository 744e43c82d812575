/*
 * Writes an ldhwm value as XML: an optional wrapper element, a Value child through heugf, then
 * Attribution entries. Instances are looked up in the wdrjs registry under namespace plus element
 * name.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class avmlh : fsdzc<ldhwm> {
        private heugf valueSerializer;
        /// <summary>
        /// Key example: xmlns "ns" and property "Value" give "ns/Value". On a miss a new instance
        /// is built and passed to wdrjs.qcusm. The loop breaks on its first pass, so it acts as an
        /// if.
        /// </summary>
        public static avmlh drbzw(string property, string xmlns) {
            avmlh serializer;

            serializer = wdrjs.pbdvx<avmlh>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new avmlh(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public avmlh(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
        }

        public override void yybsn(XmlWriter writer, ldhwm value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            while (value.ptybp != null) {
                valueSerializer = heugf.gafas("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                valueSerializer.yybsn(writer, value.ptybp);
                break;
            }
            // A null lwzyy omits Attributions entirely, but an empty one still writes an empty
            // Attributions element.
            while (value.lwzyy != null) {
                writer.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");

                foreach (var attribution in value.lwzyy) {

                    vjliv.vlxbk(writer, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
                break;
            }
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
