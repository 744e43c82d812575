/*
 * Serializes an accept item to XML: an optional wrapper element whose content comes entirely from
 * a meeting-registration response writer, which is fetched once in the constructor with a null
 * element name.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class AcceptItemWriter : sqdeb<kvutg> {
        private MeetingRegistrationResponseObjectWriter responseWriter;

        /// <summary>
        /// The lookup key is namespace, slash, element name, so a null element name gives "ns/" for
        /// namespace "ns". When zisuh.wrqqn returns null, a new writer is built and passed to
        /// zisuh.gbcdu.
        /// </summary>
        public static AcceptItemWriter GetWriter(string elementName, string xmlNamespace) {
            AcceptItemWriter writer = zisuh.wrqqn<AcceptItemWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new AcceptItemWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public AcceptItemWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            responseWriter = MeetingRegistrationResponseObjectWriter.GetWriter(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, kvutg value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseWriter.mrrhq(writer, value);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
