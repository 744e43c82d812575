/*
 * Fills a umtzj by scanning the element's nodes for one named Result and storing its string
 * content in oymfe; all other nodes are only stepped over. The factory reuses a reader kyvmi.pzgoh
 * finds, or else builds and registers one.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class mocvq : wmkpm<umtzj>
    {
        public static mocvq aehsc(string elementName)
        {
            mocvq reader = kyvmi.pzgoh<mocvq>(elementName);
            if (reader == null)
            {
                reader = new mocvq(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public mocvq(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader xr, umtzj result)
        {
            if (jxunj(xr))
            {
                yvdwq(xr);
            }
            do
            {
                if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
                {
                    string text = xr.LocalName;
                    if (text == "Result")
                    {
                        // Only the last Result node met in a pass survives, since each match
                        // overwrites oymfe.
                        result.oymfe = xr.ReadContentAsString();
                    }
                }
                if (yqwke)
                {
                    yvdwq(xr);
                }
            }
            while (mnarx(xr));
        }
    }
}
