using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills an IMX by sending each element or attribute node to an RKN base parser, because the
    /// switch contains only a default case. HC returns what BM.A gives for the name and builds a
    /// new LHN and hands it to BM.V only when that is null.
    /// </summary>
    internal class LHN : EM<IMX>
    {
        RKN baseParser;

        new public static LHN HC(string name)
        {
            LHN parser = BM.A<LHN>(name);
            if (parser == null)
            {
                parser = new LHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public LHN(string name) : base(name)
        {
            // The base parser is fetched with a null name instead of this parser's name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, IMX item)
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
                        // Every node reaching the switch goes to RKN with the same item.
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
