/*
 * Writes an item's dinkq value as a StartDate element in the Exchange types namespace, wrapped in
 * an outer deqia element when one is set, reusing writers found under a namespace/name key.
 */
namespace lvxao {
    using System.Xml;
    internal class StartDateElementWriter : omdvo {
        public static StartDateElementWriter GetOrCreate(string name, string ns) {
            // The lookup key joins namespace and name with a slash, so ns "urn:a" and name "b"
            // give "urn:a/b".
            StartDateElementWriter a = xpast.rustw<StartDateElementWriter>(ns + "/" + name);
            if (a == null) {
                a = new StartDateElementWriter(name, ns);
                xpast.sqtpb(a);
            }
            return a;
        }
        public StartDateElementWriter(string name, string ns) : base(name, ns) {
        }
        public void Write(System.Xml.XmlWriter writer, uihnf item) {
            if (deqia != null) {
                writer.WriteStartElement(sphqa.nhaxu(ykwbj), deqia, ykwbj);
            }
            lalxf.otlpu(writer, item.dinkq, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", xdqmn.udxcr);
            // Closes the wrapper only when it was opened above, keeping start and end elements
            // balanced.
            if (deqia != null) {
                writer.WriteEndElement();
            }
        }
    }
}
