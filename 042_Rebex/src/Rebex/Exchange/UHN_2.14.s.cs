using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills an OZX by passing every element or attribute node to an RHN base parser, because the
    /// switch has only a default case. RHN's loop, as shown, stores nothing in the item. HC returns
    /// what BM.A gives for the name or builds and registers a new UHN.
    /// </summary>
    internal class UHN : EM<OZX>
    {
        RHN baseParser;

        new public static UHN HC(string name)
        {
            UHN parser = BM.A<UHN>(name);
            if (parser == null)
            {
                parser = new UHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public UHN(string name) : base(name)
        {
            // The base parser is fetched with a null name.
            baseParser = RHN.HC(null);
        }

        public override void XC(XmlReader reader, OZX item)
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
                        // The node goes to RHN with the same item, whatever its local name.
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
