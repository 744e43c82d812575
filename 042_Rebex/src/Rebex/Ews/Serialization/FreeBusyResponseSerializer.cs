/*
 * Writes a FreeBusyResponse as XML by handing its two parts to their own cached serializers. The
 * ResponseMessage is written first, then the FreeBusyView, each as a child element in the messages
 * namespace and each skipped when null. The wrapper element is opened and closed around them only
 * when ElementName is set, so the parts can also be written straight into the caller's open
 * element.
 */
namespace Rebex.Ews.Serialization {
    internal class FreeBusyResponseSerializer : EwsSerializer<FreeBusyResponse> {
        /// <summary>
        /// These fields hold the serializers fetched during the latest Serialize call. They are
        /// fetched again from the cache on every call, so Serialize needs no setup beforehand.
        /// </summary>
        private ResponseMessageSerializer responseMessageSerializer;
        private FreeBusyViewSerializer freeBusyViewSerializer;
        public static FreeBusyResponseSerializer GetInstance(string elementName, string ns) {
            FreeBusyResponseSerializer serializer = SerializerCache.Get<FreeBusyResponseSerializer>(ns + "/" + elementName);
            if (serializer == null) {
                serializer = new FreeBusyResponseSerializer(elementName, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public FreeBusyResponseSerializer(string elementName, string ns) : base(elementName, ns) {
        }
        public override void Serialize(System.Xml.XmlWriter writer, FreeBusyResponse value) {
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // The nested serializer gets a non-null element name, so it writes its own
            // ResponseMessage element around the message.
            if (value.ResponseMessage != null) {
                responseMessageSerializer = ResponseMessageSerializer.GetInstance("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
                responseMessageSerializer.Serialize(writer, value.ResponseMessage);
            }
            if (value.FreeBusyView != null) {
                freeBusyViewSerializer = FreeBusyViewSerializer.GetInstance("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
                freeBusyViewSerializer.Serialize(writer, value.FreeBusyView);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
