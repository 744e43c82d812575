/*
 * Fills a BZX from a nested Rule, read by a UXN parser over a subtree reader. Every other element
 * or attribute goes to an MHN base parser. MHN's loop, as shown, matches no names and stores
 * nothing in the item.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class QHN : EM<BZX>
    {
        MHN baseParser;
        UXN ruleParser;

        new public static QHN HC(string name)
        {
            QHN parser = BM.A<QHN>(name);
            if (parser == null)
            {
                parser = new QHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public QHN(string name) : base(name)
        {
            // The base parser is fetched with a null name.
            baseParser = MHN.HC(null);
        }

        public override void XC(XmlReader reader, BZX item)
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
                        // ReadSubtree keeps the UXN parse inside the Rule element, and LC is then
                        // called with the same name.
                        item.N = ruleParser.XC(reader.ReadSubtree());
                        LC(reader, "Rule");
                        break;
                        default :
                        // The item is passed to MHN as an RZX. Since MHN.XC is not virtual, this
                        // call binds to the method shown on MHN.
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
