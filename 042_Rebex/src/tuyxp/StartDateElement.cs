/*
 * Writes a StartDate value, optionally wrapped in an element named pawua. GetOrCreate returns the
 * instance registered under the namespace-plus-name key, creating and registering one if none
 * exists.
 */
using System.Xml;

namespace tuyxp {
    internal class StartDateElement : iabpz {
        public static StartDateElement GetOrCreate(string name, string xmlNamespace) {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            var element = zyvjj.ddpea<StartDateElement>(xmlNamespace + "/" + name);
            if (element == null) {
                var created = new StartDateElement(name, xmlNamespace);
                zyvjj.ylnzi(created);
                element = created;
            }

            return element;
        }

        public StartDateElement(string name, string xmlNamespace) : base(name, xmlNamespace) {
        }

        public void WriteStartDate(XmlWriter writer, eunqk settings) {
            if (pawua != null)
                writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);

            xskzm.dkylk(writer, settings.rpixx, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", eusap.uzttj);
            // When pawua is null, no element was opened, so there is nothing to close.
            if (pawua == null)
                return;

            writer.WriteEndElement();
        }
    }
}
