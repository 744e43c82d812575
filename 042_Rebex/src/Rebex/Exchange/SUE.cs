/*
 * Writes an AKW by wrapping BUE's output. PUE fetches this class under the element name User.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class SUE : UTE<AKW> {
        private BUE baseSerializer;
        public SUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // The null element name stops BUE from writing its own wrapper, so BUE's two values
            // become children of the User element itself.
            baseSerializer = BUE.YB(null, namespaceUri);
        }
        public static SUE YB(string elementName, string namespaceUri) {
            SUE serializer = HO.Q<SUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new SUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, AKW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // All of SUE's content comes from BUE. Nothing else is written between the start and
            // end elements.
            baseSerializer.JB(writer, value);
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
