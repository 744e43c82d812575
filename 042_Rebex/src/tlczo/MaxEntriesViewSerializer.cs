/*
 * Writes the MaxEntriesReturned setting of a view into an XmlWriter, optionally inside a wrapper
 * element. Instances are fetched, or created and registered, by GetInstance under the second
 * argument, a slash, then the first.
 */
using System.Xml;
namespace tlczo
{
    internal class MaxEntriesViewSerializer : fwdnp
    {
        public static MaxEntriesViewSerializer GetInstance(string p0, string p1) {
            MaxEntriesViewSerializer a = tnmbt.pefhb<MaxEntriesViewSerializer>(p1 + "/" + p0);
            if (a == null) {
                a = new MaxEntriesViewSerializer(p0, p1);
                tnmbt.zahri(a);
            }
            return a;
        }
        public MaxEntriesViewSerializer(string p0, string p1) : base(p0, p1)
        {
        }
        public void Write(XmlWriter p0, pckpp p1) {
                if (wryev != null)
                {
                    p0.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
                }
                // When gwawp is false the element is left out, so the output holds only the
                // wrapper, or nothing at all when wryev is null.
                if (p1.gwawp)
                {
                    dkqek.zqfrq(p0, p1.fxmte, "MaxEntriesReturned", @"http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.kimgn);
                }
                if (wryev != null)
                {
                    p0.WriteEndElement();
                }
        }
    }
}
