/*
 * Writes an MVW by opening an optional wrapper and handing all content to TZE. TZE is fetched with
 * a null element name, so it adds no element of its own. LZE and YZE reach TZE through this class
 * in the same way.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class JZE : UTE<MVW> {
        private TZE baseSerializer;
        public JZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // TZE.YB is called in the constructor, so it runs once per JZE instance rather than on
            // each write.
            baseSerializer = TZE.YB(null, namespaceUri);
        }
        public static JZE YB(string elementName, string namespaceUri) {
            JZE serializer = HO.Q<JZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new JZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, MVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // This is the only content JZE writes. Without it the wrapper would be empty.
            baseSerializer.JB(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
