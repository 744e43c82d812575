/*
 * Serializes approval-request data as child elements in the types namespace, inside an optional
 * wrapper element. Three fields are each gated by their own boolean, while ApprovalDecisionMaker
 * is passed on every call. The order of the calls fixes the order of the child elements.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class ApprovalRequestDataWriter : sqdeb<mxize> {
        /// <summary>
        /// Returns the writer that zisuh.wrqqn finds under namespace + "/" + element name.
        /// Otherwise it constructs one and hands it to zisuh.gbcdu.
        /// </summary>
        public static ApprovalRequestDataWriter GetWriter(string elementName, string xmlNamespace) {
            ApprovalRequestDataWriter writer = zisuh.wrqqn<ApprovalRequestDataWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new ApprovalRequestDataWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public ApprovalRequestDataWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void mrrhq(XmlWriter writer, mxize value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The flag decides output, not the value: with fcodg true and feyzh false,
            // IsUndecidedApprovalRequest is still written, as false.
            if (value.fcodg) {
                ylrii.qazrt(writer, value.feyzh, "IsUndecidedApprovalRequest", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.gdqwq) {
                ylrii.kivny(writer, value.eympl, "ApprovalDecision", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            ylrii.zvqnb(writer, value.wmpcq, "ApprovalDecisionMaker", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (value.xnfzt) {
                ylrii.jupmx(writer, value.ldsja, "ApprovalDecisionTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
