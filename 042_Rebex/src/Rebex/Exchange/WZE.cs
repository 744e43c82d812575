/*
 * Writes an HVW entirely through TZE, fetched with a null element name, and adds only its own
 * optional wrapper. DZE also fetches it with a null name, so for an AppendToItemField update the
 * TZE content sits directly inside that element.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class WZE : UTE<HVW> {
        private TZE baseSerializer;
        public WZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // TZE.YB runs once, in the constructor, under the key namespaceUri + "/".
            baseSerializer = TZE.YB(null, namespaceUri);
        }
        public static WZE YB(string elementName, string namespaceUri) {
            WZE serializer = HO.Q<WZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new WZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, HVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // WZE writes nothing of its own apart from the optional wrapper.
            baseSerializer.JB(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
