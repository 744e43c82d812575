/*
 * Writes a view element whose only possible content is the MaxEntriesReturned value, sharing
 * instances per name and namespace through GetOrCreate.
 */
using System.Xml;

namespace wvrtm
{
    internal class MaxEntriesViewElement : ncnvr
    {
        public static MaxEntriesViewElement GetOrCreate(string name, string ns)
        {
            MaxEntriesViewElement element = oqtuw.trnbg<MaxEntriesViewElement>(ns + "/" + name);
            if (element == null)
            {
                element = new MaxEntriesViewElement(name, ns);
                oqtuw.phrva(element);
            }
            return element;
        }
        public MaxEntriesViewElement(string name, string ns) : base(name, ns)
        {
        }
        public void WriteTo(XmlWriter writer, jcajt view)
        {
            // ecksa is the local name and ginua the namespace URI, with the prefix derived from
            // ginua; with ecksa null no wrapper is written.
            if (ecksa != null)
            {
                writer.WriteStartElement(vyxpf.hubki(ginua), ecksa, ginua);
            }
            // The limit is written only when view.bbbcm is set, under the Exchange types namespace
            // rather than ginua.
            if (view.bbbcm)
            {
                uxwrk.ozphp(writer, view.vodbd, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", yqwgd.vdrcr);
            }
            // Matches the opening check, so the start and end calls stay balanced.
            if (ecksa != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
