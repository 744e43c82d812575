/*
 * Reuses one ElementName per namespace and name pair through a shared lookup, and writes an empty
 * XML element when wmuap is set.
 */
using System.Xml;

namespace rzlhf {
    internal class ElementName : onbmr {
        public static ElementName GetOrCreate(string name, string ns) {
            // The lookup key joins namespace and name with a slash, so ns "urn:x" and name "a"
            // give "urn:x/a".
            ElementName item = nuzqb.tdwhs<ElementName>(ns + "/" + name);
            if (item == null) {
                item = new ElementName(name, ns);
                // Registering the new instance makes later calls with the same pair return it.
                nuzqb.xvwvo(item);
            }
            return item;
        }

        public ElementName(string name, string ns) : base(name, ns) {
        }

        public void Write(XmlWriter writer_, qfnmy context_) {
            if (wmuap != null) {
                // The prefix comes from kkxnr through nmxhm.cmbnm; nothing is written between
                // start and end.
                writer_.WriteStartElement(nmxhm.cmbnm(kkxnr), wmuap, kkxnr);
            }
            if (wmuap != null) {
                writer_.WriteEndElement();
            }
        }
    }
}
