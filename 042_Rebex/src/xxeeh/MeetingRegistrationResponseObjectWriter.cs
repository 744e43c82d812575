/*
 * Writes a meeting-registration response: an optional wrapper, then everything the well-known
 * response object writer emits for the same value, then optional ProposedStart and ProposedEnd
 * times. Because the inner writer runs first, the inherited fields always come before the proposed
 * times in the output.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class MeetingRegistrationResponseObjectWriter : sqdeb<ebrhk> {
        private WellKnownResponseObjectWriter responseObjectWriter;

        public static MeetingRegistrationResponseObjectWriter GetWriter(string elementName, string xmlNamespace) {
            MeetingRegistrationResponseObjectWriter writer = zisuh.wrqqn<MeetingRegistrationResponseObjectWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new MeetingRegistrationResponseObjectWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public MeetingRegistrationResponseObjectWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // Built in the constructor, so creating this writer also obtains the whole chain
            // beneath it, down through ResponseObjectWriter, ResponseObjectCoreWriter and
            // MessageTypeWriter.
            responseObjectWriter = WellKnownResponseObjectWriter.GetWriter(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, ebrhk value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseObjectWriter.mrrhq(writer, value);
            // Each time is written only when its own flag is set, so a response may carry a start
            // without an end.
            if (value.nomzz) {
                ylrii.jupmx(writer, value.tomrd, "ProposedStart", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.gpsig) {
                ylrii.jupmx(writer, value.bmrkc, "ProposedEnd", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
