/*
 * Fills an MMX by handing each element or attribute node to an RKN base parser, because the switch
 * holds only a default case. HC returns what BM.A gives for the name or builds a new XHN and
 * registers it through BM.V.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class XHN : EM<MMX>
    {
        RKN baseParser;

        new public static XHN HC(string name)
        {
            XHN parser = BM.A<XHN>(name);
            if (parser == null)
            {
                parser = new XHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public XHN(string name) : base(name)
        {
            // The base parser is fetched with a null name, not with this parser's own name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, MMX item)
        {
            if (WC(reader))
                JC(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string LocalName = reader.LocalName;
                    switch (LocalName)
                    {
                        default :
                        // All local names go to RKN with the same item.
                        baseParser.XC(reader, item);
                        break;
                    }
                }
                if (OC)
                    JC(reader);
            }
            while (VC(reader));
        }
    }
}
