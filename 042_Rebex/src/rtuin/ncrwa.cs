/*
 * Writes an okjge value as two optional lists in the types namespace, Values and Attributions,
 * inside an optional wrapper element. Each item is written through vjliv.vlxbk, and no base
 * delegate is involved. zrkia returns the wdrjs-registered instance.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class ncrwa : fsdzc<okjge> {
        /// <summary>
        /// The lookup key joins namespace and element name with a slash. A null result leads to a
        /// new instance that is passed to wdrjs.qcusm.
        /// </summary>
        public static ncrwa zrkia(string property, string xmlns) {
            ncrwa serializer;

            serializer = wdrjs.pbdvx<ncrwa>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new ncrwa(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public ncrwa(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
        }

        public override void yybsn(XmlWriter writer, okjge value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            // Each list is written only when its collection is non-null, and an empty collection
            // still yields an empty container element. Values precedes Attributions in the output.
            while (value.nhcpn != null) {
                writer.WriteStartElement("t", "Values", "http://schemas.microsoft.com/exchange/services/2006/types");

                foreach (var valueText in value.nhcpn) {

                    vjliv.vlxbk(writer, valueText, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
                break;
            }
            while (value.ybcpu != null) {
                writer.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");

                foreach (var attribution in value.ybcpu) {

                    vjliv.vlxbk(writer, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
                break;
            }
            // Closes the wrapper opened at the top, under the same roqst test.
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
