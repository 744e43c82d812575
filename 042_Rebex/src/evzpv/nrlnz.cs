/*
 * Caches one instance per owner and name, creating and registering it on first lookup, and writes
 * it to XML as an element that may carry a MaxEntriesReturned value from the view.
 */
using System.Xml;

namespace evzpv
{
    internal class nrlnz : avhgl
    {
        public static nrlnz yolot(string name, string owner)
        {
            nrlnz i = egbnz.viroq<nrlnz>(owner + "/" + name);
            if (i == null)
            {
                i = new nrlnz(name, owner);
                egbnz.vlypd(i);
            }
            return i;
        }

        public nrlnz(string name, string owner)
            : base(name, owner)
        {
        }

        public void rtcaf(XmlWriter xmlWriter, rfdrt view)
        {
            if (ykhgb != null)
                xmlWriter.WriteStartElement(aiopk.acuwn(sgerm), ykhgb, sgerm);

            // The child is written whenever view.rbweh is set, even when ykhgb is null and no
            // wrapping element was opened.
            if (view.rbweh)
                tkzaj.aenjx(xmlWriter, view.ffotu,
                    "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types",
                    zpvzu.zfcyv);

            if (ykhgb != null)
                xmlWriter.WriteEndElement();
        }
    }
}
