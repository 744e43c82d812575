/*
 * Writes a GetUserAvailabilityResponse as XML, inside an optional wrapper element. It writes a
 * FreeBusyResponseArray holding one FreeBusyResponse element per entry, then an optional
 * SuggestionsResponse. Each part goes to a serializer fetched by namespace and element name, the
 * same lookup this class offers through its own GetInstance.
 */
namespace Rebex.Ews.Serialization {
    internal class GetUserAvailabilityResponseSerializer : EwsSerializer<GetUserAvailabilityResponse> {
        private FreeBusyResponseSerializer freeBusyResponseSerializer;
        private SuggestionsResponseSerializer suggestionsResponseSerializer;
        public static GetUserAvailabilityResponseSerializer GetInstance(string elementName, string ns) {
            GetUserAvailabilityResponseSerializer serializer = SerializerCache.Get<GetUserAvailabilityResponseSerializer>(ns + "/" + elementName);
            if (serializer == null) {
                serializer = new GetUserAvailabilityResponseSerializer(elementName, ns);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public GetUserAvailabilityResponseSerializer(string elementName, string ns) : base(elementName, ns) {
        }
        public override void Serialize(System.Xml.XmlWriter writer, GetUserAvailabilityResponse value) {
            if (ElementName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (value.FreeBusyResponseArray != null) {
                // The array element uses the fixed prefix "m" rather than NamespacePrefixes. A
                // non-null but empty array still writes an empty FreeBusyResponseArray element,
                // while a null array writes nothing.
                writer.WriteStartElement("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (FreeBusyResponse response in value.FreeBusyResponseArray) {
                    // Each entry becomes its own FreeBusyResponse element, because the nested
                    // serializer gets a non-null element name and so opens a wrapper per call.
                    freeBusyResponseSerializer = FreeBusyResponseSerializer.GetInstance("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    freeBusyResponseSerializer.Serialize(writer, response);
                }
                writer.WriteEndElement();
            }
            // The suggestions part always follows the array, so changing the order of these blocks
            // changes the order of the children in the output.
            if (value.SuggestionsResponse != null) {
                suggestionsResponseSerializer = SuggestionsResponseSerializer.GetInstance("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
                suggestionsResponseSerializer.Serialize(writer, value.SuggestionsResponse);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
