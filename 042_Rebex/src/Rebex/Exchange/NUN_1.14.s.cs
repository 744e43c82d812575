/*
 * Fills an EZX from a nested time window, an interval in minutes and a requested view. The window
 * is read by a KAN parser over a subtree reader, and the two scalar values come from element text,
 * each set together with a flag. Names without a case are ignored.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class NUN : EM<EZX>
    {
        KAN timeWindowParser;

        new public static NUN HC(string name)
        {
            NUN parser = BM.A<NUN>(name);
            if (parser == null)
            {
                parser = new NUN(name);
                BM.V(parser);
            }
            return parser;
        }

        public NUN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, EZX item)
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
                        
                        case "TimeWindow" :
                        timeWindowParser = KAN.HC("TimeWindow");
                        // ReadSubtree keeps the KAN parse inside this element, and LC is then
                        // called with the same name.
                        item.D = timeWindowParser.XC(reader.ReadSubtree());
                        LC(reader, "TimeWindow");
                        break;
                        
                        case "MergedFreeBusyIntervalInMinutes" :
                        if (!reader.IsEmptyElement)
                        {
                            // Read moves onto the text child. A start and end tag pair with
                            // nothing between gives an empty Value, which Convert.ToInt32 rejects.
                            reader.Read();
                            string reader_Value = reader.Value;
                            // The text "30" gives 30. A fraction or a value beyond the Int32 range
                            // throws.
                            item.N = Convert.ToInt32(reader_Value);
                            // T is set only on this path, so an absent or self-closing element
                            // leaves both N and T unchanged.
                            item.T = true;
                        }
                        break;
                        
                        case "RequestedView" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // The view text is converted by LQN.D, and J is set together with O.
                            item.O = LQN.D(reader_Value);
                            item.J = true;
                        }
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
