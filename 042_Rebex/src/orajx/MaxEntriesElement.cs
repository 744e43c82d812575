/*
 * Writes an element that can hold a MaxEntriesReturned child in the Exchange types namespace;
 * GetOrCreate keys ozjys.tuzyi on namespaceUri + "/" + localName and, on null, builds an instance
 * and passes it to ozjys.mzjwl.
 */
using System.Xml;

namespace orajx {
    internal class MaxEntriesElement : spxqb {
        public static MaxEntriesElement GetOrCreate(string localName, string namespaceUri) {
            MaxEntriesElement element = ozjys.tuzyi<MaxEntriesElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new MaxEntriesElement(localName, namespaceUri);
                ozjys.mzjwl(element);
            }
            return element;
        }
        public MaxEntriesElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(XmlWriter writer, fwurx value) {
            if (lpvts != null) {
                writer.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);
            }
            // The child, carrying value.bxpim, is written only when value.sxsgl is true; otherwise
            // only the wrapper tags appear, and only if lpvts is set.
            if (value.sxsgl) {
                ezeqa.whfbh(writer, value.bxpim, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", mpmco.mjkoh);
            }
            if (lpvts != null) {
                writer.WriteEndElement();
            }
        }
    }
}
