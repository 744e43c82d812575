/*
 * Keeps one cached ocdel per namespace and name, and writes an element's npwoj value as StartDate,
 * inside a wryev-named wrapper when set.
 */
using System.Xml;

namespace tlczo
{
    internal class ocdel : fwdnp
    {
        static public ocdel tcrce(string elementName, string? elementNS)
        {
            // prevent duplicates
            var id = elementNS + "/" + elementName;
            // Null and empty namespaces yield the same key, since concatenating null adds nothing.
            var snapshot = tnmbt.pefhb<ocdel>(id);
            if (snapshot == null)
            {
                snapshot = new ocdel(elementName, elementNS);
                tnmbt.zahri(snapshot);
            }
            return snapshot;
        }

        public ocdel(string elementName, string? elementNS) : base(elementName, elementNS)
        {
        }

        public void azoof(XmlWriter writer, hjfvi element)
        {
            // Both wryev checks must agree, or the written XML is unbalanced.
            if (wryev != null)
                writer.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);

            dkqek.cxssb(writer, element.npwoj, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.bpqdr);

            if (wryev != null)
                writer.WriteEndElement();
        }
    }
}
