/*
 * Writes an Order value into an XmlWriter, optionally inside a wrapper element. GetInstance
 * returns the instance registered under a key and creates and registers one when none is found.
 */
using System.Xml;
namespace tlczo
{
    internal class FieldOrderSerializer : fwdnp
    {
        public static FieldOrderSerializer GetInstance(string p0, string p1) {
            // The key is the second argument, a slash, then the first, so ("A", "ns") looks up
            // "ns/A".
            FieldOrderSerializer a = tnmbt.pefhb<FieldOrderSerializer>(p1 + "/" + p0);
            if (a == null) {
                a = new FieldOrderSerializer(p0, p1);
                tnmbt.zahri(a);
            }
            return a;
        }
        public FieldOrderSerializer(string p0, string p1) : base(p0, p1)
        {
        }
        public void Write(XmlWriter p0, mvhxt p1) {
                // With a null wryev no wrapper is opened, and the matching check below then skips
                // the end tag, which keeps the writer balanced.
                if (wryev != null)
                {
                    p0.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
                }
                dkqek.cymft(p0, p1.omysw, "Order", @"http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.kimgn);
                if (wryev != null)
                {
                    p0.WriteEndElement();
                }
        }
    }
}
