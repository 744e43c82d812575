using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills an NZX by forwarding every element or attribute node to an RKN base parser, because
    /// the only case is the default. HC returns what BM.A holds for the name or else builds a new
    /// KHN and passes it to BM.V.
    /// </summary>
    internal class KHN : EM<NZX>
    {
        RKN baseParser;

        new public static KHN HC(string name)
        {
            KHN parser = BM.A<KHN>(name);
            if (parser == null)
            {
                parser = new KHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public KHN(string name) : base(name)
        {
            // The base parser is fetched with a null name rather than this parser's own name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, NZX item)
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
                        // The item is passed on unchanged, whatever the node's local name.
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
