/*
 * Writes a GVW in three parts. First comes OUE's content for the same object. Next comes at most
 * one field path, picked by the exact type of value.L. Last comes an AggregateOn element from AUE,
 * written when value.C is non-null. KZE uses the same OUE base, so both begin with the same
 * inherited content.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class VZE : UTE<GVW> {
        private OUE baseSerializer;
        private ODE fieldUriSerializer;
        private UDE extendedFieldUriSerializer;
        private ADE indexedFieldUriSerializer;
        private AUE aggregateOnSerializer;
        public VZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
            // OUE gets a null element name, so its output merges into this element.
            baseSerializer = OUE.YB(null, namespaceUri);
        }
        public static VZE YB(string elementName, string namespaceUri) {
            VZE serializer = HO.Q<VZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new VZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, GVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.JB(writer, value);
            // Only an object of exactly JCT, TCT or DCT produces FieldURI, ExtendedFieldURI or
            // IndexedFieldURI. A null value or any other type writes no path element.
            if ((value.L != null)) {
                if ((value.L.GetType() == typeof(JCT))) {
                    fieldUriSerializer = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.JB(writer, ((JCT)(value.L)));
                }
                if ((value.L.GetType() == typeof(TCT))) {
                    extendedFieldUriSerializer = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.JB(writer, ((TCT)(value.L)));
                }
                if ((value.L.GetType() == typeof(DCT))) {
                    indexedFieldUriSerializer = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.JB(writer, ((DCT)(value.L)));
                }
            }
            // Inside AggregateOn, AUE writes its Aggregate value and then a second field path of
            // its own.
            if ((value.C != null)) {
                aggregateOnSerializer = AUE.YB("AggregateOn", "http://schemas.microsoft.com/exchange/services/2006/types");
                aggregateOnSerializer.JB(writer, value.C);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
