/*
 * Writes a validate-UM-PIN response: common response content, then a PinInfo element in the
 * messages namespace when PIN details are present. Its output has the same shape as the get-PIN
 * response; only the value type and the field read differ.
 */
namespace alvodor {
    internal class ValidateUMPinResponseSerializer: nchqh<mtyww> {
        private drkfl responseSerializer;
        private PinInfoSerializer pinInfoSerializer;
        public static ValidateUMPinResponseSerializer Get(string name, string ns) {
            ValidateUMPinResponseSerializer serializer = cilai.uohqr<ValidateUMPinResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new ValidateUMPinResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public ValidateUMPinResponseSerializer(string name, string ns) : 
                base(name, ns) {
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, mtyww value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			responseSerializer.jsriw(writer, value);
            // When the PIN details are null, the response holds only its common content; the
            // PinInfo child is omitted rather than written empty.
            if ((value.bcnsf != null)) {
                pinInfoSerializer = PinInfoSerializer.Get("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
                pinInfoSerializer.jsriw(writer, value.bcnsf);
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
