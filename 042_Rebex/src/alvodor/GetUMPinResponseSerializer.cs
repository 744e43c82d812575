/*
 * Writes a get-UM-PIN response: common response content from the shared response serializer,
 * followed by a PinInfo element in the messages namespace when the value has PIN details.
 */
namespace alvodor {
    internal class GetUMPinResponseSerializer: nchqh<aropv> {
        private drkfl responseSerializer;
        private PinInfoSerializer pinInfoSerializer;
        public static GetUMPinResponseSerializer Get(string name, string ns) {
            GetUMPinResponseSerializer serializer = cilai.uohqr<GetUMPinResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new GetUMPinResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public GetUMPinResponseSerializer(string name, string ns) : 
                base(name, ns) {
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, aropv value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			responseSerializer.jsriw(writer, value);
            // Without PIN details only the common response content is written; the PinInfo child
            // is skipped rather than written empty.
            if ((value.fcpuf != null)) {
                // The serializer is looked up on each call rather than stored at construction, so
                // the field holds only the last lookup.
                pinInfoSerializer = PinInfoSerializer.Get("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
                pinInfoSerializer.jsriw(writer, value.fcpuf);
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
