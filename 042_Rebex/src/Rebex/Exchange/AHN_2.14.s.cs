/*
 * Fills an SMX by walking the reader's element and attribute nodes and passing every one to an RKN
 * base parser, because the switch holds only a default case. HC returns what BM.A gives for the
 * name and builds and hands a new AHN to BM.V only when that is null.
 */
using System.Xml;

namespace Rebex.Exchange
{

    internal class AHN : EM<SMX>
    {
        RKN baseParser;

        new public static AHN HC(string name)
        {
            AHN parser = BM.A<AHN>(name);
            if (parser == null)
            {
                parser = new AHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public AHN(string name) : base(name)
        {
            // The base parser comes from RKN.HC with a null name, not with this parser's own name.
            baseParser = RKN.HC(null);
        }

        public override void XC(XmlReader reader, SMX item)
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
                        // Every element or attribute, whatever its local name, goes to RKN with
                        // the same item.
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
