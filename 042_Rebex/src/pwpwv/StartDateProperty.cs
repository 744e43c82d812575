/*
 * Returns one shared property object per namespace-and-name key, creating and registering it on
 * first request, and writes a recurrence's start date as a StartDate element, wrapped in an outer
 * element when ehwux is set.
 */
namespace pwpwv {
    internal class StartDateProperty : zomcf {
        public static StartDateProperty GetOrCreate(string localName, string namespaceUri) {
            // The lookup key joins the namespace and the local name with a slash, so "urn:x" and
            // "Start" give "urn:x/Start".
            StartDateProperty property = mutxe.rgvev<StartDateProperty>(namespaceUri + "/" + localName);
            if (property == null) {
                property = new StartDateProperty(localName, namespaceUri);
                mutxe.lhxqt(property);
            }
            return property;
        }

        public StartDateProperty(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void Write(System.Xml.XmlWriter writer, mdbqb recurrence) {
            // The wrapper opens only when ehwux is non-null, and the matching check below closes
            // it, keeping the elements balanced.
            if (ehwux != null) {
                writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
            }
            nzugo.itnkv(writer, recurrence.shwwc, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.wfoun);
            if (ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }
}
