/*
 * Writes a qxuie value: an optional wrapper named by the inherited roqst and rzbac, then the
 * content a wozau serializer produces, then an ImGroup child in the messages namespace when zjwri
 * is set. xbynj gets the instance from the wdrjs registry, building one on a miss.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class gkall : fsdzc<qxuie> {
        private wozau baseSerializer;
        private nvepi groupSerializer;
        public static gkall xbynj(string property, string xmlns) {
            gkall serializer;

            serializer = wdrjs.pbdvx<gkall>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new gkall(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public gkall(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            // Resolved once per instance and reused by every yybsn call on it.
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        public override void yybsn(XmlWriter writer, qxuie value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            // The nvepi serializer is fetched on each call that gets here, and the field keeps the
            // last one.
            while (value.zjwri != null) {
                groupSerializer = nvepi.zyjjz("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages");
                groupSerializer.yybsn(writer, value.zjwri);
                break;
            }
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
