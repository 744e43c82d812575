/*
 * Writes a shyon value as the wozau serializer's content followed by an AppMarketplaceUrl element
 * in the messages namespace, optionally inside a wrapper element. pgzcv returns the instance from
 * the wdrjs registry.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class lmwdn : fsdzc<shyon> {
        private wozau baseSerializer;
        public static lmwdn pgzcv(string property, string xmlns) {
            lmwdn serializer;

            serializer = wdrjs.pbdvx<lmwdn>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new lmwdn(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public lmwdn(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        public override void yybsn(XmlWriter writer, shyon value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            // This is called without a null check on tzjqt, so whether a missing value produces an
            // element is decided inside vjliv.vlxbk.
            vjliv.vlxbk(writer, value.tzjqt, "AppMarketplaceUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
