/*
 * Adapts ResponseObjectWriter to the sqdeb mrrhq override: it opens an optional wrapper, passes
 * the value to ResponseObjectWriter.Write and closes the wrapper, adding no fields of its own.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class WellKnownResponseObjectWriter : sqdeb<ogdgs> {
        private ResponseObjectWriter responseObjectWriter;

        public static WellKnownResponseObjectWriter GetWriter(string elementName, string xmlNamespace) {
            WellKnownResponseObjectWriter writer = zisuh.wrqqn<WellKnownResponseObjectWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new WellKnownResponseObjectWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public WellKnownResponseObjectWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // Created with a null element name. MeetingRegistrationResponseObjectWriter reaches
            // the core response content through this writer.
            responseObjectWriter = ResponseObjectWriter.GetWriter(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, ogdgs value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // ResponseObjectWriter exposes Write rather than an mrrhq override, so that is the
            // call used here.
            responseObjectWriter.Write(writer, value);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
