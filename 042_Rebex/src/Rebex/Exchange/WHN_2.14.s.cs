using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills a YMX by forwarding every element or attribute node to an RKN base parser, because the
    /// only branch is the default. HC returns what BM.A holds for the name or else builds a new WHN
    /// and passes it to BM.V.
    /// </summary>
    internal class WHN : EM<YMX>
    {
        RKN baseParser;

        new public static WHN HC(string name)
        {
            WHN parser = BM.A<WHN>(name);
            if (parser == null)
            {
                parser = new WHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public WHN(string name) : base(name)
        {
            // The base parser is obtained with a null name instead of this parser's name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, YMX item)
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
                        // The item is passed to RKN whatever the node's local name.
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
