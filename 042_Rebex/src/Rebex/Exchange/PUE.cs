/*
 * Writes a KVW as optional Group and User children, then IsMember, JoinDate and IsPin, each behind
 * its own boolean, and finally JoinedBy, all optionally inside a wrapper. RUE writes Group and SUE
 * writes User, and both delegate their content to BUE.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class PUE : UTE<KVW> {
        private RUE groupSerializer;
        private SUE userSerializer;
        public PUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        public static PUE YB(string elementName, string namespaceUri) {
            PUE serializer = HO.Q<PUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new PUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, KVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Group and User are tested separately, so both, one or neither may be written.
            if ((value.D != null)) {
                groupSerializer = RUE.YB("Group", "http://schemas.microsoft.com/exchange/services/2006/types");
                groupSerializer.JB(writer, value.D);
            }
            if ((value.J != null)) {
                userSerializer = SUE.YB("User", "http://schemas.microsoft.com/exchange/services/2006/types");
                userSerializer.JB(writer, value.J);
            }
            // value.C gates value.L, value.M gates value.Q and value.N gates value.B. When a gate
            // is false, the paired element is left out entirely.
            if (value.C) {
                ValueWriter.J(writer, value.L, "IsMember", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if (value.M) {
                ValueWriter.J(writer, value.Q, "JoinDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if (value.N) {
                ValueWriter.J(writer, value.B, "IsPin", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            // JoinedBy has no gate and is always passed on, last.
            ValueWriter.J(writer, value.I, "JoinedBy", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
