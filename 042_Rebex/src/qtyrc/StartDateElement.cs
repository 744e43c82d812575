/*
 * Writes a value's hpvhw as an Exchange StartDate element, optionally inside an outer element, and
 * caches instances by namespace and name.
 */
using System.Xml;

namespace qtyrc {
    internal class StartDateElement : vxjaw {
        public static StartDateElement GetOrCreate(string name, string ns) {
            // The cache key is ns, a slash, then name; on a miss a new instance is created and
            // registered.
            StartDateElement element = bdsin.czmyb<StartDateElement>(ns + "/" + name);
            if (element == null) {
                element = new StartDateElement(name, ns);
                bdsin.xqlqt(element);
            }
            return element;
        }
        public StartDateElement(string name, string ns) : base(name, ns) {
        }
        public void Write(XmlWriter writer, nqnfn value) {
            // The outer element opens only when tcmqm is set, so the closing check below must stay
            // paired with this one.
            if (tcmqm != null) {
                writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);
            }
            sskdm.vnobb(writer, value.hpvhw, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", qwrlf.nrque);
            if (tcmqm != null) {
                writer.WriteEndElement();
            }
        }
    }
}
