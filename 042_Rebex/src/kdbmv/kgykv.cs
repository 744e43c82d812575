/*
 * Fills a cpmiw by sending an ImItemList child to the ckenn reader and every other element or
 * attribute node to a zhxsz reader made once in the constructor. The parsed ImItemList, with its
 * group and persona arrays, ends up in kbyzq.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class kgykv : wmkpm<cpmiw>
    {
        private zhxsz fallbackReader;

        private ckenn itemListReader;

        public static kgykv xhoma(string elementName)
        {
            kgykv reader = kyvmi.pzgoh<kgykv>(elementName);
            if (reader == null)
            {
                reader = new kgykv(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public kgykv(string elementName) : base(elementName)
        {
            fallbackReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(XmlReader xr, cpmiw result)
        {
            if (jxunj(xr))
            {
                yvdwq(xr);
            }
            do
            {
                if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
                {
                    if (xr.LocalName == "ImItemList")
                    {
                        // The ckenn reader comes from its factory on each match, so itemListReader
                        // only holds the one used last.
                        itemListReader = ckenn.ajsra("ImItemList");
                        // ReadSubtree limits the nested parse to ImItemList and its descendants.
                        result.kbyzq = itemListReader.weocm(xr.ReadSubtree());
                        fwmup(xr, "ImItemList");
                    }
                    else
                    {
                        fallbackReader.acrsd(xr, result);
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
