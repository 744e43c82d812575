/*
 * Writes an availability response as XML. The output is an optional wrapper element, then a
 * FreeBusyResponseArray holding one FreeBusyResponse per entry, then an optional
 * SuggestionsResponse. Each child is written by a serializer looked up by its element name and the
 * messages namespace.
 */
namespace rasnc {
    using System.Xml;


    internal class AvailabilityResponseSerializer : aehjv<bydpg> {

        private FreeBusyResponseSerializer freeBusyResponseSerializer;

        private esazg suggestionsResponseSerializer;

        /// <summary>
        /// The lookup key is ns + "/" + name, so ns "a" and name "b" give "a/b". If the lookup
        /// returns null, a new instance is built and passed to ciatp.tfkpi before it is returned.
        /// </summary>
        public static AvailabilityResponseSerializer GetInstance(string name, string ns) {
            AvailabilityResponseSerializer serializer = ciatp.rnkkh<AvailabilityResponseSerializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new AvailabilityResponseSerializer(name, ns);
                ciatp.tfkpi(serializer);
            }

            return serializer;
        }

        public AvailabilityResponseSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void zstak(System.Xml.XmlWriter writer, bydpg value) {
            // The wrapper is optional, and the closing check below tests the same condition so
            // start and end elements stay balanced.
            if ((this.kplmf != null)) {
                writer.WriteStartElement(illbb.iaqrm(this.emarv), this.kplmf, this.emarv);
            }
            // A non-null but empty collection still writes an empty FreeBusyResponseArray, while
            // null writes nothing.
            if ((value.bilzp != null)) {
                writer.WriteStartElement("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (onirm response in value.bilzp) {
                    this.freeBusyResponseSerializer = FreeBusyResponseSerializer.GetInstance("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    this.freeBusyResponseSerializer.zstak(writer, response);
                }
                writer.WriteEndElement();
            }
            // The suggestions block comes after the array, so when both are present it follows
            // FreeBusyResponseArray in the output.
            if ((value.hgfji != null)) {
                this.suggestionsResponseSerializer = esazg.cywqp("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.suggestionsResponseSerializer.zstak(writer, value.hgfji);
            }
            if ((this.kplmf != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
