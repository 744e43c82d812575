/*
 * Writes a DVW as an Order value followed by one field path, picked by the exact type of value.D,
 * optionally inside a wrapper. It follows the same pattern as AUE, with Order in place of
 * Aggregate.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class ZUE : UTE<DVW> {
        private UDE extendedFieldUriSerializer;
        private ODE fieldUriSerializer;
        private ADE indexedFieldUriSerializer;
        public ZUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        /// <summary>
        /// With elementName "SortOrder" and namespaceUri "ns", the key passed to HO.Q is
        /// "ns/SortOrder". A null result leads to a new ZUE that is passed to HO.M.
        /// </summary>
        public static ZUE YB(string elementName, string namespaceUri) {
            ZUE serializer = HO.Q<ZUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new ZUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, DVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Order is written first and regardless of value.D. Like Aggregate in AUE, it is
            // passed with ZTE.J rather than the ZTE.D used for most values here.
            ValueWriter.J(writer, value.J, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            // A null value.D, or one whose type only derives from TCT, JCT or DCT, adds nothing
            // after Order. At most one branch writes, since the types are compared exactly.
            if ((value.D != null)) {
                if ((value.D.GetType() == typeof(TCT))) {
                    extendedFieldUriSerializer = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.JB(writer, ((TCT)(value.D)));
                }
                if ((value.D.GetType() == typeof(JCT))) {
                    fieldUriSerializer = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.JB(writer, ((JCT)(value.D)));
                }
                if ((value.D.GetType() == typeof(DCT))) {
                    indexedFieldUriSerializer = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.JB(writer, ((DCT)(value.D)));
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
