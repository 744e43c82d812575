/*
 * Writes a yiqih value: an optional wrapper, the wozau serializer's content, then an ImGroup
 * element in the messages namespace when lzyvs is non-null. bqgwt looks the instance up under
 * namespace/name and creates it on a registry miss.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class srkwy : fsdzc<yiqih> {
        private wozau baseSerializer;
        private nvepi groupSerializer;
        public static srkwy bqgwt(string property, string xmlns) {
            srkwy serializer;

            serializer = wdrjs.pbdvx<srkwy>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new srkwy(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public srkwy(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        public override void yybsn(XmlWriter writer, yiqih value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            // Base content comes first so that ImGroup follows it. The wozau delegate was resolved
            // in the constructor.
            baseSerializer.yybsn(writer, value);
            // A null lzyvs omits ImGroup. Otherwise an nvepi serializer is fetched and stored in
            // the field before it is used.
            while (value.lzyvs != null) {
                groupSerializer = nvepi.zyjjz("ImGroup", "http://schemas.microsoft.com/exchange/services/2006/messages");
                groupSerializer.yybsn(writer, value.lzyvs);
                break;
            }
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
