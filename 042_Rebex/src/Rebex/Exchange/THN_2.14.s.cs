using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills an FMX by sending every element or attribute node to an RKN base parser, because the
    /// switch holds only a default case. HC returns what BM.A gives for the name or else builds a
    /// new THN and passes it to BM.V.
    /// </summary>
    internal class THN : EM<FMX>
    {
        RKN baseParser;

        new public static THN HC(string name)
        {
            THN parser = BM.A<THN>(name);
            if (parser == null)
            {
                parser = new THN(name);
                BM.V(parser);
            }
            return parser;
        }

        public THN(string name) : base(name)
        {
            // The base parser is fetched with a null name rather than this parser's name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, FMX item)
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
                        // Every local name goes to RKN with the same item.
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
