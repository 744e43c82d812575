using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills a DZX by sending each element or attribute node to an RKN base parser, because the
    /// switch contains only a default case. HC returns what BM.A gives for the name and builds a
    /// new VHN and hands it to BM.V only when that is null.
    /// </summary>
    internal class VHN : EM<DZX>
    {
        RKN baseParser;

        new public static VHN HC(string name)
        {
            VHN parser = BM.A<VHN>(name);
            if (parser == null)
            {
                parser = new VHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public VHN(string name) : base(name)
        {
            // The base parser comes from RKN.HC with a null name, not with this parser's name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, DZX item)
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
