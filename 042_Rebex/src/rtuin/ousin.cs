/*
 * Writes an xtmgc value: wozau content first, then an ImItemList element in the messages namespace
 * when tykuy is non-null, inside an optional wrapper. lpiza provides the instance from the wdrjs
 * registry and builds it when the lookup returns null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class ousin : fsdzc<xtmgc> {
        private wozau baseSerializer;
        private cugfs itemListSerializer;
        public static ousin lpiza(string property, string xmlns) {
            ousin serializer;

            serializer = wdrjs.pbdvx<ousin>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new ousin(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public ousin(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            // Kept for the life of the instance, so repeated calls reuse it.
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        public override void yybsn(XmlWriter writer, xtmgc value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            // The cugfs serializer is fetched again on each call that reaches here, and the field
            // holds the most recent one.
            while (value.tykuy != null) {
                itemListSerializer = cugfs.chxpa("ImItemList", "http://schemas.microsoft.com/exchange/services/2006/messages");
                itemListSerializer.yybsn(writer, value.tykuy);
                break;
            }
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
