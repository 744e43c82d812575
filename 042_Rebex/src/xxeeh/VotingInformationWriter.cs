/*
 * Writes voting information inside an optional wrapper: a UserOptions list with one
 * VotingOptionData child per option, followed by VotingResponse. Each option is written by
 * VotingOptionDataWriter, fetched once per item.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class VotingInformationWriter : sqdeb<tozfb> {
        /// <summary>
        /// Not set in the constructor; mrrhq assigns it before each option.
        /// </summary>
        private VotingOptionDataWriter optionWriter;

        public static VotingInformationWriter GetWriter(string elementName, string xmlNamespace) {
            VotingInformationWriter writer = zisuh.wrqqn<VotingInformationWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new VotingInformationWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public VotingInformationWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void mrrhq(XmlWriter writer, tozfb value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null array omits UserOptions entirely, while an empty array still writes an empty
            // UserOptions element. Three options give three VotingOptionData children in array
            // order.
            if (value.sjwvq != null) {
                writer.WriteStartElement("t", "UserOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
                lyugz[] options = value.sjwvq;
                for (int i = 0; i < options.Length; i++) {
                    optionWriter = VotingOptionDataWriter.GetWriter("VotingOptionData", "http://schemas.microsoft.com/exchange/services/2006/types");
                    optionWriter.mrrhq(writer, options[i]);
                }
                writer.WriteEndElement();
            }
            // VotingResponse is passed on every call and always follows the option list.
            ylrii.zvqnb(writer, value.hwwep, "VotingResponse", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
