/*
 * Writes a WVW as up to three gated values followed by what ValueWriter.D emits for value.B,
 * optionally inside a wrapper.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class UUE : UTE<WVW> {
        public UUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        public static UUE YB(string elementName, string namespaceUri) {
            UUE serializer = HO.Q<UUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new UUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, WVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // These three values use the messages namespace URI, unlike most elements in these
            // serializers, which use the types one. Each is written only when its boolean is true:
            // value.J, value.C and value.M in turn.
            if (value.J) {
                ValueWriter.J(writer, value.D, "ResetCache", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
            }
            if (value.C) {
                ValueWriter.J(writer, value.L, "ReturnHighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
            }
            if (value.M) {
                ValueWriter.J(writer, value.Q, "ReturnDeletedItems", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
            }
            // value.B goes through ValueWriter.D rather than J, has no gate, and is written last,
            // just before the wrapper closes.
            ValueWriter.D(writer, value.B);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
