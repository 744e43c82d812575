/*
 * Fills a nlbkr by scanning element and attribute nodes for one named RequestId and copying its
 * content as a string into vzgnw. Every other name is ignored. lvwqp uses this reader for
 * RecognitionId elements.
 */
using System;
using System.Xml;
namespace kdbmv
{
    internal class ivtao : wmkpm<nlbkr>
    {
        public static ivtao uabgm(string elementName)
        {
            ivtao reader = kyvmi.pzgoh<ivtao>(elementName);
            if (reader == null)
            {
                reader = new ivtao(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public ivtao(string elementName) : base(elementName)
        {
        }

        public override void acrsd(XmlReader xr, nlbkr result)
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
                    if (text == "RequestId")
                    {
                        // A later RequestId node in the same pass overwrites the earlier value.
                        result.vzgnw = xr.ReadContentAsString();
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
