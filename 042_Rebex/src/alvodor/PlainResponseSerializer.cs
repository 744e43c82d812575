/*
 * Writes a response whose body is only the common response content, wrapped in this serializer's
 * optional element.
 */
namespace alvodor {
    internal class PlainResponseSerializer: nchqh<djphx> {
        private drkfl responseSerializer;
        public static PlainResponseSerializer Get(string name, string ns) {
            PlainResponseSerializer serializer = cilai.uohqr<PlainResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new PlainResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public PlainResponseSerializer(string name, string ns) : 
                base(name, ns) {
            // Looked up once at construction, with a null name and this instance's namespace, and
            // then used for every write.
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, djphx value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			// This delegation is the whole body: when uhbjz is null, the method writes exactly
			// what the shared serializer writes.
			responseSerializer.jsriw(writer, value);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
