/*
 * Writes an rxypx value: the wozau serializer's output, then a MovedItemId element in the messages
 * namespace when dsccd is non-null, within an optional wrapper. gpfww supplies the instance kept
 * in the wdrjs registry.
 */
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
    internal class tnmvl : fsdzc<rxypx> {
        private wozau baseSerializer;
        private stewn movedItemIdSerializer;
        public static tnmvl gpfww(string property, string xmlns) {
            tnmvl serializer;

            serializer = wdrjs.pbdvx<tnmvl>(xmlns + "/" + property);
            while (serializer == null) {
                serializer = new tnmvl(property, xmlns);
                wdrjs.qcusm(serializer);
                break;
            }

            return serializer;
        }

        public tnmvl(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
            baseSerializer = wozau.yxrks(null, xmlNamespace);
        }

        /// <summary>
        /// The start and end of the wrapper are both guarded by roqst. When roqst is null, the
        /// content lands directly in the caller's open element.
        /// </summary>
        public override void yybsn(XmlWriter writer, rxypx value) {
            while (roqst != null) {

                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
                break;
            }
            baseSerializer.yybsn(writer, value);
            // The stewn serializer is fetched only when dsccd is present.
            while (value.dsccd != null) {
                movedItemIdSerializer = stewn.aexij("MovedItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                movedItemIdSerializer.yybsn(writer, value.dsccd);
                break;
            }
            while (roqst != null) {

                writer.WriteEndElement();
                break;
            }
        }
    }
}
