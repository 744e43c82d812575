/*
 * Writes a kczvr value in three steps: an optional wrapper, the wozau serializer's output for the
 * same value, then a Persona child in the messages namespace when ojcmw is non-null. kcljx looks
 * the instance up in the wdrjs registry under namespace/name and creates it on a miss.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class khaga : fsdzc<kczvr> {
        private wozau baseSerializer;
        private djkrx personaSerializer;
        public static khaga kcljx(string property, string xmlns) {
            khaga serializer;

            serializer = wdrjs.pbdvx<khaga>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new khaga(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public khaga(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        /// <summary>
        /// Base content is written before Persona, so Persona follows it in the output. Swapping
        /// these steps changes the element order.
        /// </summary>
        public override void yybsn(XmlWriter writer, kczvr value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            while (value.ojcmw != null) {
                personaSerializer = djkrx.winph("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
                personaSerializer.yybsn(writer, value.ojcmw);
                break;
            }
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
