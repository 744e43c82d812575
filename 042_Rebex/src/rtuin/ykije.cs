/*
 * Writes an mnaxu value through a wozau serializer for the same namespace, optionally enclosed in
 * a prefixed element built from roqst and rzbac. dastq gives callers the instance found in the
 * wdrjs registry under namespace/name, creating it on a miss.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class ykije : fsdzc<mnaxu> {
        private wozau baseSerializer;
        public static ykije dastq(string property, string xmlns) {
            ykije serializer;

            serializer = wdrjs.pbdvx<ykije>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new ykije(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public ykije(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        /// <summary>
        /// The wrapper start, the delegated content and the wrapper end must stay in this order for
        /// the element to be well formed.
        /// </summary>
        public override void yybsn(XmlWriter writer, mnaxu value) {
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
