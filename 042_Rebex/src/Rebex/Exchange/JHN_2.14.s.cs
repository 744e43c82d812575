using System.Xml;

namespace Rebex.Exchange
{

    /// <summary>
    /// Fills a QMX by passing every element or attribute node to an RKN base parser, because the
    /// switch has only a default case. HC returns what BM.A gives for the name and otherwise builds
    /// a new JHN and hands it to BM.V.
    /// </summary>
    internal class JHN : EM<QMX>
    {
        RKN baseParser;

        new public static JHN HC(string name)
        {
            JHN parser = BM.A<JHN>(name);
            if (parser == null)
            {
                parser = new JHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public JHN(string name) : base(name)
        {
            // The base parser comes from RKN.HC with a null name, not with this parser's name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, QMX item)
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
