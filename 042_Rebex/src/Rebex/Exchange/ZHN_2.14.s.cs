/*
 * Fills an HZX with a rule identifier taken from element text, and passes every other element or
 * attribute, as an RZX, to an MHN base parser. That parser's loop, as shown, matches no names and
 * stores nothing in the item. HC returns what BM.A gives for the name or builds a new ZHN and
 * hands it to BM.V.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class ZHN : EM<HZX>
    {
        MHN baseParser;

        new public static ZHN HC(string name)
        {
            ZHN parser = BM.A<ZHN>(name);
            if (parser == null)
            {
                parser = new ZHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public ZHN(string name) : base(name)
        {
            // The base parser is fetched with a null name rather than this parser's name.
            baseParser = MHN.HC(null);
        }

        public override void XC(XmlReader reader, HZX item)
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
                        
                        case "RuleId" :
                        // A self-closing RuleId leaves D untouched. A start and end tag pair with
                        // nothing between stores an empty string.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            item.D = reader_Value;
                        }
                        break;
                        default :
                        // Names not matched above go to MHN with the item passed as an RZX.
                        baseParser.XC(reader, (RZX)item);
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
