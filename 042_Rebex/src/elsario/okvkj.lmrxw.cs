/*
 * Keeps one property object per name and namespace URI, and writes an item's yubfz value as a
 * StartDate element in the Exchange types namespace, optionally inside a wrapper element.
 */
namespace elsario {
    internal class StartDateProperty : qiauz {
        public static StartDateProperty GetOrCreate(string name, string namespaceUri) {
            // The lookup key is the namespace URI, a slash, then the name; if the lookup returns
            // null, a new instance is created and passed to vdpxa.naupd.
            StartDateProperty property = vdpxa.jsvsc<StartDateProperty>(namespaceUri + "/" + name);
            if (property == null) {
                property = new StartDateProperty(name, namespaceUri);
                vdpxa.naupd(property);
            }
            return property;
        }
        public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri) {
        }
        public void WriteValue(System.Xml.XmlWriter writer, nfzgz item) {
            // The wrapper is opened only when ggjgo is set, and the end below repeats the same
            // check so the start and end elements stay paired.
            if (ggjgo != null) {
                writer.WriteStartElement(tdopg.avobm(uvcdg), ggjgo, uvcdg);
			}
            sgnnc.xztaz(writer, item.yubfz, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", tdwde.eylyw);
            if (ggjgo != null) {
                writer.WriteEndElement();
            }
        }
    }
}
