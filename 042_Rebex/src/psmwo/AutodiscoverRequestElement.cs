/*
 * Writes a request element that may wrap a MaxEntriesReturned child, with instances cached by
 * namespace and local name just as AutodiscoverEmptyElement does.
 */
using System.Xml;

namespace psmwo {
    internal class AutodiscoverRequestElement : tahkh {
        public static AutodiscoverRequestElement GetOrCreate(string localName, string namespaceUri) {
            AutodiscoverRequestElement element = lfgrd.eckhf<AutodiscoverRequestElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new AutodiscoverRequestElement(localName, namespaceUri);
                lfgrd.hgvpk(element);
            }
            return element;
        }
        public AutodiscoverRequestElement(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void WriteRequest(System.Xml.XmlWriter writer, ufmsv request) {
            if (kthil != null) {
                writer.WriteStartElement(qkwlo.pwiss(fbthq), kthil, fbthq);
            }
            // The child is written only when request.lblfp is set, taking its value from
            // request.cwgwq in the Exchange types namespace.
            if (request.lblfp) {
                bqzet.udqku(writer, request.cwgwq, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", orsvp.xwlog);
            }
            // The end tag follows the same kthil check as the start tag, so the child sits inside
            // the wrapper only when kthil is set.
            if (kthil != null) {
                writer.WriteEndElement();
            }
        }
    }
}
