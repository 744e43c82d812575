/*
 * Writes a ZKW as ExternalDirectoryObjectId followed by LegacyDn, both through ValueWriter.J,
 * optionally inside a wrapper. RUE and SUE fetch it with a null element name, so these two values
 * appear directly inside their own element.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class BUE : UTE<ZKW> {
        public BUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        public static BUE YB(string elementName, string namespaceUri) {
            BUE serializer = HO.Q<BUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new BUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, ZKW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // The order of these two calls sets the child order in the output. Both values are
            // passed on with no check here.
            ValueWriter.J(writer, value.D, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            ValueWriter.J(writer, value.J, "LegacyDn", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
