/*
 * Writes an SVW by delegating to JZE, which in turn delegates to TZE, both with null element
 * names. The only element this class can add is its own optional wrapper.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class LZE : UTE<SVW> {
        private JZE baseSerializer;
        public LZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // A null element name keeps JZE from opening a second element inside this one.
            baseSerializer = JZE.YB(null, namespaceUri);
        }
        public static LZE YB(string elementName, string namespaceUri) {
            LZE serializer = HO.Q<LZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new LZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, SVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // LZE writes no fields of its own. Dropping this call would leave only an empty
            // wrapper.
            baseSerializer.JB(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
