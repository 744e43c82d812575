/*
 * Writes an lrsnq value: the wozau serializer's output first, then a Persona element in the
 * messages namespace when fasbz is non-null, all inside an optional wrapper. tuofz returns the
 * instance held in the wdrjs registry, creating it on a miss.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class nppfn : fsdzc<lrsnq> {
        private wozau baseSerializer;
        private djkrx personaSerializer;
        public static nppfn tuofz(string property, string xmlns) {
            nppfn serializer;

            serializer = wdrjs.pbdvx<nppfn>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new nppfn(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public nppfn(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            // The wozau delegate is looked up once here, while the djkrx one is looked up per call
            // in yybsn.
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        public override void yybsn(XmlWriter writer, lrsnq value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            // A null fasbz writes no Persona element at all.
            while (value.fasbz != null) {
                personaSerializer = djkrx.winph("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
                personaSerializer.yybsn(writer, value.fasbz);
                break;
            }
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
