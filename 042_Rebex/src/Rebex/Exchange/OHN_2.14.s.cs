using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills a ZMX by forwarding every element or attribute node to an RKN base parser, because the
    /// only branch is the default. HC returns what BM.A gives for the name or builds a new OHN and
    /// passes it to BM.V.
    /// </summary>
    internal class OHN : EM<ZMX>
    {
        RKN baseParser;

        new public static OHN HC(string name)
        {
            OHN parser = BM.A<OHN>(name);
            if (parser == null)
            {
                parser = new OHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public OHN(string name) : base(name)
        {
            // The base parser is obtained with a null name, not with this parser's own name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, ZMX item)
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
                        // Each node goes to RKN with the same item, whatever its local name.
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
