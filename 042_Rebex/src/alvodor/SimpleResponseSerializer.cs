/*
 * Writes a response made only of the common response content inside the optional wrapper element.
 * The shared response serializer is fetched once at construction and reused.
 */
namespace alvodor {
    internal class SimpleResponseSerializer: nchqh<stbzy> {
        private drkfl responseSerializer;
        public static SimpleResponseSerializer Get(string name, string ns) {
            SimpleResponseSerializer serializer = cilai.uohqr<SimpleResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new SimpleResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public SimpleResponseSerializer(string name, string ns) : 
                base(name, ns) {
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, stbzy value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			// The value goes to the shared serializer unchanged; no field specific to this
			// response type is written here.
			responseSerializer.jsriw(writer, value);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
