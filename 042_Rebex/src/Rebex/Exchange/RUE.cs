/*
 * Writes an OKW as an element whose name comes from the caller (PUE uses Group), with all of its
 * content produced by BUE. SUE has the same structure for an AKW.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class RUE : UTE<OKW> {
        private BUE baseSerializer;
        public RUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // BUE is fetched with a null element name, so its ExternalDirectoryObjectId and
            // LegacyDn appear directly inside this element.
            baseSerializer = BUE.YB(null, namespaceUri);
        }
        public static RUE YB(string elementName, string namespaceUri) {
            RUE serializer = HO.Q<RUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new RUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, OKW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
