/*
 * Writes a VVW in the same shape IUE uses for a TVW: a BaseShape value, then, when value.J is
 * non-null, an AdditionalProperties element with one path element per entry. Each entry's element
 * name follows its exact runtime type: JCT gives FieldURI, TCT ExtendedFieldURI, ECT Path and DCT
 * IndexedFieldURI.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class NUE : UTE<VVW> {
        private ODE fieldUriSerializer;
        private UDE extendedFieldUriSerializer;
        private IDE pathSerializer;
        private ADE indexedFieldUriSerializer;
        public NUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        public static NUE YB(string elementName, string namespaceUri) {
            NUE serializer = HO.Q<NUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new NUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, VVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // BaseShape comes first and is written regardless of value.J.
            ValueWriter.J(writer, value.D, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((value.J != null)) {
                writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Because the tests use exact types, their order has no effect on the output, and
                // an entry of an unlisted derived type is dropped. A null entry throws
                // NullReferenceException at GetType.
                foreach (ECT path in value.J) {
                    if ((path.GetType() == typeof(JCT))) {
                        fieldUriSerializer = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        fieldUriSerializer.JB(writer, ((JCT)(path)));
                    }
                    if ((path.GetType() == typeof(TCT))) {
                        extendedFieldUriSerializer = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        extendedFieldUriSerializer.JB(writer, ((TCT)(path)));
                    }
                    if ((path.GetType() == typeof(ECT))) {
                        pathSerializer = IDE.YB("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                        pathSerializer.JB(writer, path);
                    }
                    if ((path.GetType() == typeof(DCT))) {
                        indexedFieldUriSerializer = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        indexedFieldUriSerializer.JB(writer, ((DCT)(path)));
                    }
                }
                // An empty but non-null list still yields an empty AdditionalProperties element,
                // since the start and end are written around the loop.
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
