/*
 * Writes a TVW as a BaseShape value followed by an optional AdditionalProperties list, optionally
 * inside a wrapper. Each list entry is an ECT. It is written as FieldURI, ExtendedFieldURI,
 * IndexedFieldURI or Path, depending on whether its exact runtime type is JCT, TCT, DCT or ECT
 * itself. NUE produces the same output for a VVW.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class IUE : UTE<TVW> {
        private ODE fieldUriSerializer;
        private UDE extendedFieldUriSerializer;
        private ADE indexedFieldUriSerializer;
        private IDE pathSerializer;
        public IUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        public static IUE YB(string elementName, string namespaceUri) {
            IUE serializer = HO.Q<IUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new IUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, TVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // BaseShape comes first and is passed to ValueWriter.J whether or not value.J is null.
            ValueWriter.J(writer, value.D, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((value.J != null)) {
                // AdditionalProperties is written whenever value.J is non-null, even when the list
                // holds no entries. It uses the fixed prefix "t".
                writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Each entry reaches at most one branch, because the tests compare exact types. An
                // entry of any other derived type is skipped, and a null entry makes GetType throw
                // NullReferenceException.
                foreach (ECT path in value.J) {
                    if ((path.GetType() == typeof(JCT))) {
                        fieldUriSerializer = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        fieldUriSerializer.JB(writer, ((JCT)(path)));
                    }
                    if ((path.GetType() == typeof(TCT))) {
                        extendedFieldUriSerializer = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        extendedFieldUriSerializer.JB(writer, ((TCT)(path)));
                    }
                    if ((path.GetType() == typeof(DCT))) {
                        indexedFieldUriSerializer = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        indexedFieldUriSerializer.JB(writer, ((DCT)(path)));
                    }
                    // Only an object whose type is exactly ECT reaches Path. It needs no cast,
                    // because the loop variable already has that type.
                    if ((path.GetType() == typeof(ECT))) {
                        pathSerializer = IDE.YB("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                        pathSerializer.JB(writer, path);
                    }
                }
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
