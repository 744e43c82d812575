/*
 * Returns one shared instance per service URL and operation name pair, and writes an empty XML
 * element from inherited fields when one of them is set.
 */
namespace sqjia {
    using System.Xml;
    internal class wwxxf : behys {
        public static wwxxf tdcrz(string serviceUrl, string operationName) {
            // The lookup key puts the operation first, so "Get" and "svc" give "Get/svc".
            wwxxf result = nycrd.kxgaq<wwxxf>(operationName + "/" + serviceUrl);
            if (result == null) {
                result = new wwxxf(serviceUrl, operationName);
                // Registering the new instance lets later calls with the same pair reuse it.
                nycrd.pefix(result);
            }
            return result;
        }
        public wwxxf(string serviceUrl, string operationName) : base(serviceUrl, operationName) {
        }
        public void jupem(XmlWriter writer, ikhkm env) {
            if (this.riokc != null) {
                writer.WriteStartElement(bvcda.zpjtx(this.tvbfh), this.riokc, this.tvbfh);
            }
            // This repeats the check above so an end tag is written only after a start tag.
            if (this.riokc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
