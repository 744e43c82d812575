/*
 * Writes one voting option inside an optional wrapper element: DisplayName is passed on every
 * call, and SendPrompt only when byiow is set. VotingInformationWriter calls it once per option.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class VotingOptionDataWriter : sqdeb<lyugz> {
        /// <summary>
        /// Looks up by namespace + "/" + element name before constructing a new writer.
        /// </summary>
        public static VotingOptionDataWriter GetWriter(string elementName, string xmlNamespace) {
            VotingOptionDataWriter writer = zisuh.wrqqn<VotingOptionDataWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new VotingOptionDataWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public VotingOptionDataWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void mrrhq(XmlWriter writer, lyugz value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.zvqnb(writer, value.ysxwb, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // SendPrompt goes through ylrii.rjvsn, the same call BodyContentWriter uses for
            // BodyType, and its value comes from huhfx.
            if (value.byiow) {
                ylrii.rjvsn(writer, value.huhfx, "SendPrompt", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
