/*
 * Returns one shared element object per namespace and local name, and writes a view's start date
 * as a StartDate element, nested inside an optional outer element.
 */
using System.Xml;

namespace mtpyo
{
    internal class StartDateElement : zjonm
    {
        public static StartDateElement GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins the namespace and local name with a slash, so "urn:a" and "Item"
            // give "urn:a/Item".
            StartDateElement element = trkgq.ftknl<StartDateElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new StartDateElement(localName, namespaceUri);
                // Registers the new instance so later calls with the same names return it.
                trkgq.noymn(element);
            }
            return element;
        }

        public StartDateElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteStartDate(XmlWriter writer, ulxde view)
        {
            // The outer element is written only when ibhdm is set, and the matching check below
            // closes it.
            if (ibhdm != null)
            {
                writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);
            }
            kxvrb.sxfiu(writer, view.pnvtq, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ccxvr.ttypv);
            if (ibhdm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
