/*
 * Fills a cacbv purely by delegation: each element or attribute node is handed to a zhxsz reader
 * together with the result. The factory returns a reader kyvmi already knows, or builds and
 * registers one.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class shpsw : wmkpm<cacbv>
    {
        private zhxsz fallbackReader;

        public static shpsw pcnkk(string elementName)
        {
            shpsw reader = kyvmi.pzgoh<shpsw>(elementName);
            if (reader == null)
            {
                reader = new shpsw(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public shpsw(string elementName) : base(elementName)
        {
            // A single zhxsz reader per instance, reused across nodes and calls.
            fallbackReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(XmlReader xr, cacbv result)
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
