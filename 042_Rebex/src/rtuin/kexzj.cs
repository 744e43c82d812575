/*
 * Serializes an owjku value entirely through a wozau serializer. When roqst is non-null, the
 * output is enclosed in a prefixed element in namespace rzbac. oacbk returns the registered
 * instance and creates it when the lookup finds none.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class kexzj : fsdzc<owjku> {
        private wozau baseSerializer;
        public static kexzj oacbk(string property, string xmlns) {
            kexzj serializer;

            serializer = wdrjs.pbdvx<kexzj>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new kexzj(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public kexzj(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            // The wozau delegate is obtained with a null element name and kept for every later
            // yybsn call.
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        public override void yybsn(XmlWriter writer, owjku value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
