/*
 * Writes an LVW as the content OUE produces for the same object, followed by a StandardGroupBy
 * value, optionally wrapped. OUE gets a null element name, so its output merges into this element
 * instead of nesting inside it.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class KZE : UTE<LVW> {
        private OUE baseSerializer;
        public KZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            baseSerializer = OUE.YB(null, namespaceUri);
        }
        public static KZE YB(string elementName, string namespaceUri) {
            KZE serializer = HO.Q<KZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new KZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, LVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            // This is written after the base content, so StandardGroupBy follows whatever OUE
            // emits. It has no gate.
            ValueWriter.J(writer, value.J, "StandardGroupBy", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
