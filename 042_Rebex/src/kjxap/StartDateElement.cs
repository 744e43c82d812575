/*
 * Looks up a StartDateElement through gvcrn by a key built from neddg and name, creating one and
 * passing it to gvcrn.ebonl when none comes back; Write emits a StartDate value, optionally inside
 * a wrapper element.
 */
namespace kjxap {
    internal class StartDateElement : hpfhg {
        public static StartDateElement GetOrCreate(string name, string neddg) {
            string key;
            // For example, neddg "ns" and name "Start" give the key "ns/Start".
            key = neddg + "/" + name;
            StartDateElement result;
            result = gvcrn.widmi<StartDateElement>(key);
            if (result==null) {
                result = new StartDateElement(name, neddg);
                gvcrn.ebonl(result);
            }
            return result;
        }
        public StartDateElement(string name, string neddg) : base(name, neddg) { }
        public void Write(System.Xml.XmlWriter xml, hiscp locator) {
            // The wrapper is opened only when oixsj is non-null; the end tag below uses the same
            // check so the two stay paired.
            if (oixsj !=null) {
                xml.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);
            }
            // Writes locator.iwvdv as StartDate in the Exchange types namespace.
            uosrt.ndneo(xml, locator.iwvdv, "StartDate", @"http://schemas.microsoft.com/exchange/services/2006/types", lmgfy.sazsc);
            if (oixsj !=null)
                {
                xml.WriteEndElement();
            }
        }
    }
}
