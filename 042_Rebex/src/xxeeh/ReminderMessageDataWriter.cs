/*
 * Writes reminder data for a message as children of an optional wrapper in the types namespace.
 * ReminderText and Location are passed on every call, while StartTime and EndTime are written only
 * when their flags are set.
 */
namespace xxeeh {
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class ReminderMessageDataWriter : sqdeb<oafmi> {
        /// <summary>
        /// Uses the same lookup-or-create pattern as the other writers, keyed by namespace + "/" +
        /// element name.
        /// </summary>
        public static ReminderMessageDataWriter GetWriter(string elementName, string xmlNamespace) {
            ReminderMessageDataWriter writer = zisuh.wrqqn<ReminderMessageDataWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new ReminderMessageDataWriter(elementName, xmlNamespace);
                zisuh.gbcdu(writer);
            }
            return writer;
        }

        public ReminderMessageDataWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public override void mrrhq(XmlWriter writer, oafmi value) {
            if (zimpc != null) {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            ylrii.zvqnb(writer, value.mxmyd, "ReminderText", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.rrqnr, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // Start and end are gated separately by pisww and vigvw, so either time can appear
            // without the other; the values come from mpzos and wlowe.
            if (value.pisww) {
                ylrii.jupmx(writer, value.mpzos, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.vigvw) {
                ylrii.jupmx(writer, value.wlowe, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
