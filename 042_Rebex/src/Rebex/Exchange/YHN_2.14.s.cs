/*
 * Fills a UZX from a nested Rule, read by a UXN parser over a subtree reader. Every other element
 * or attribute is passed, as an RZX, to an MHN base parser, whose loop as shown matches no names
 * and stores nothing. HC returns what BM.A gives for the name or builds and registers a new YHN.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class YHN : EM<UZX>
    {
        MHN baseParser;
        UXN ruleParser;

        new public static YHN HC(string name)
        {
            YHN parser = BM.A<YHN>(name);
            if (parser == null)
            {
                parser = new YHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public YHN(string name) : base(name)
        {
            // The base parser is fetched with a null name.
            baseParser = MHN.HC(null);
        }

        public override void XC(XmlReader reader, UZX item)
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
                        
                        case "Rule" :
                        ruleParser = UXN.HC("Rule");
                        // ReadSubtree limits the UXN parse to the Rule element. A repeated Rule
                        // overwrites N.
                        item.N = ruleParser.XC(reader.ReadSubtree());
                        LC(reader, "Rule");
                        break;
                        default :
                        // Since MHN.XC is not virtual, the RZX-typed call binds to the method
                        // shown on MHN.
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
