/*
 * Writes an enum value from the write context as XML, optionally inside a wrapping element;
 * instances come from a keyed lookup that creates and registers one when none is returned.
 */
namespace uspns {
    internal class RequestServerVersion : ihqwy {
        public static RequestServerVersion GetOrCreate(string elementName, string xmlNamespace) {
            RequestServerVersion existing;
            // The key joins namespace and element name with a slash, so "ns" and "Req" give
            // "ns/Req".
            if ((existing = xgoad.qcjmw<RequestServerVersion>(xmlNamespace + "/" + elementName)) != null) {
                return existing;
            }
            RequestServerVersion created = new RequestServerVersion(elementName, xmlNamespace);
            xgoad.gqsmz(created);
            return created;
        }

        public RequestServerVersion(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        public void Write(System.Xml.XmlWriter writer, fiuhe context) {
            if (niikv != null) {
                // Both the start and the end element depend on the same niikv test, which keeps
                // the XML balanced.
                writer.WriteStartElement(kfprf.fjrul(fucnx), niikv, fucnx);
            }
            // The value goes out as System.Enum, with the name "Format" and the Exchange types
            // namespace.
            ohmir.tycul(writer, (System.Enum)context.nskzd
                , "Format"
                , "http://schemas.microsoft.com/exchange/services/2006/types"
                , mmljg.fhkrq
            );
            if (niikv != null) {
                writer.WriteEndElement();
            }
        }
    }
}
