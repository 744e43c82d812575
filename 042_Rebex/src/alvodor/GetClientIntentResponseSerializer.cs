/*
 * Writes a get-client-intent response as XML: common response content from the shared response
 * serializer, then a ClientIntent child in the messages namespace when the value holds one.
 */
namespace alvodor {
    internal class GetClientIntentResponseSerializer: nchqh<rnlpk> {
        private drkfl responseSerializer;
        private ClientIntentSerializer clientIntentSerializer;
        public static GetClientIntentResponseSerializer Get(string name, string ns) {
            GetClientIntentResponseSerializer serializer = cilai.uohqr<GetClientIntentResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new GetClientIntentResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public GetClientIntentResponseSerializer(string name, string ns) : 
                base(name, ns) {
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, rnlpk value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			// The common response content is written first, so the ClientIntent element follows it
			// inside the wrapper.
			responseSerializer.jsriw(writer, value);
            if ((value.umedz != null)) {
                // The child element uses the messages namespace, while ClientIntentSerializer
                // writes its inner fields in the types namespace.
                clientIntentSerializer = ClientIntentSerializer.Get("ClientIntent", "http://schemas.microsoft.com/exchange/services/2006/messages");
                clientIntentSerializer.jsriw(writer, value.umedz);
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
