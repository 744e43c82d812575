/*
 * Writes a UKW as a flat run of values from MailboxType to DomainController, optionally inside a
 * wrapper. Ten of them are always passed to ValueWriter.J, and GroupType is passed only when
 * value.M is true. There are no child serializers and no type dispatch.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class MUE : UTE<UKW> {
        public MUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        public static MUE YB(string elementName, string namespaceUri) {
            // Returns the result of HO.Q for namespaceUri + "/" + elementName when that is
            // non-null. Otherwise it builds a new MUE and passes it to HO.M before returning it.
            MUE serializer = HO.Q<MUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new MUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, UKW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // The order of these calls sets the order of elements in the output. Reordering them
            // changes the XML.
            ValueWriter.J(writer, value.D, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.J, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.L, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.C, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            // GroupType is the only gated value here. With value.M false, value.Q is left out
            // whatever it holds.
            if (value.M) {
                ValueWriter.J(writer, value.Q, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            ValueWriter.J(writer, value.B, "Description", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.N, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.I, "SharePointUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.U, "InboxUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.O, "CalendarUrl", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            // DomainController is written last and, like the others apart from GroupType, has no
            // gate.
            ValueWriter.J(writer, value.KV, "DomainController", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
