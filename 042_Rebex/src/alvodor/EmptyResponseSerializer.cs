/*
 * Writes a response that has no content of its own: the optional wrapper encloses only what the
 * shared response serializer produces for the same value.
 */
namespace alvodor {
    internal class EmptyResponseSerializer: nchqh<jvbzg> {
        private drkfl responseSerializer;
        public static EmptyResponseSerializer Get(string name, string ns) {
            EmptyResponseSerializer serializer = cilai.uohqr<EmptyResponseSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new EmptyResponseSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public EmptyResponseSerializer(string name, string ns) : 
                base(name, ns) {
            // Fetched once at construction, with a null name and this instance's namespace, and
            // then reused on every write.
            responseSerializer = drkfl.mprvm(null, ns);
        }

        public override void jsriw(System.Xml.XmlWriter writer, jvbzg value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
			responseSerializer.jsriw(writer, value);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
