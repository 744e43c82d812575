/*
 * Writes an item's start-date value as XML, inside an optional wrapper element, and reuses one
 * instance per namespace and local name.
 */
using System.Xml;

namespace aoeen {
    class StartDateSerializer : aopuy {
        public static StartDateSerializer GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and name with a slash, so "urn:x" and "a" give "urn:x/a"; a
            // null result leads to building and registering a new instance.
            StartDateSerializer instance = vodre.shmiv<StartDateSerializer>(namespaceUri + "/" + localName);
            if (instance == null) {
                instance = new StartDateSerializer(localName, namespaceUri);
                vodre.fiqxt(instance);
            }
            return instance;
        }
        public StartDateSerializer(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }
        public void Write(XmlWriter writer, bftll item) {
            // Both null checks must agree so the start and end tags stay balanced.
            if (base.mfpqy != null) {
                writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);
            }
            fyqsz.nxyor(writer, item.lbytk, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", kpafn.bnxcz);
            if (base.mfpqy != null) {
                writer.WriteEndElement();
            }
        }
    }
}
