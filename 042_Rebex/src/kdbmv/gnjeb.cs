/*
 * Fills a baabw by passing every element or attribute node to one zhxsz reader created in the
 * constructor. The static factory returns a reader found through kyvmi, or builds and registers a
 * new one.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class gnjeb : wmkpm<baabw>
    {
        private zhxsz fallbackReader;

        public static gnjeb tawid(string elementName)
        {
            gnjeb reader = kyvmi.pzgoh<gnjeb>(elementName);
            if (reader == null)
            {
                reader = new gnjeb(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public gnjeb(string elementName) : base(elementName)
        {
            // One zhxsz instance per gnjeb, shared by all calls to acrsd.
            fallbackReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(XmlReader xr, baabw result)
        {
            if (jxunj(xr))
            {
                yvdwq(xr);
            }
            do
            {
                if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
                {
                    fallbackReader.acrsd(xr, result);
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
