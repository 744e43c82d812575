/*
 * Writes a JVW as XML: an optional wrapper element, then an Aggregate value, then one field-path
 * child picked by the exact runtime type of value.D. Each child serializer is fetched through its
 * own YB factory at write time. The fields only keep the last serializer fetched. VZE obtains this
 * class through YB under the name AggregateOn and calls JB.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class AUE : UTE<JVW> {
        private UDE extendedFieldUriSerializer;
        private ADE indexedFieldUriSerializer;
        private ODE fieldUriSerializer;
        public AUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        /// <summary>
        /// Returns what HO.Q yields for the key namespaceUri + "/" + elementName, for example
        /// "ns/AggregateOn". Only when that is null is a new instance built and handed to HO.M. A
        /// null elementName gives the key "ns/", because concatenating a null string adds nothing.
        /// </summary>
        public static AUE YB(string elementName, string namespaceUri) {
            AUE serializer = HO.Q<AUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new AUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, JVW value) {
            if ((ElementName != null)) {
                // With a null ElementName no wrapper is opened, so the output lands inside
                // whatever element the caller has open. The end element below makes the same test,
                // so the two always pair up.
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.J(writer, value.J, "Aggregate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            if ((value.D != null)) {
                // This compares exact types rather than using is: an object of a class derived
                // from TCT, DCT or JCT matches no branch and nothing is written for it. The three
                // types differ, so at most one branch writes.
                if ((value.D.GetType() == typeof(TCT))) {
                    extendedFieldUriSerializer = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.JB(writer, ((TCT)(value.D)));
                }
                if ((value.D.GetType() == typeof(DCT))) {
                    indexedFieldUriSerializer = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.JB(writer, ((DCT)(value.D)));
                }
                if ((value.D.GetType() == typeof(JCT))) {
                    fieldUriSerializer = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.JB(writer, ((JCT)(value.D)));
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
