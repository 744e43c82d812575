/*
 * Fills an XZX with two location strings taken from child element text, and passes every other
 * element or attribute to an RHN base parser. RHN's own loop, as shown, stores nothing in the
 * item. HC returns what BM.A gives for the name or builds a new HHN and hands it to BM.V.
 */
using System.Xml;

namespace Rebex.Exchange
{

    internal class HHN : EM<XZX>
    {
        RHN baseParser;

        new public static HHN HC(string name)
        {
            HHN parser = BM.A<HHN>(name);
            if (parser == null)
            {
                parser = new HHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public HHN(string name) : base(name)
        {
            // The base parser is fetched with a null name rather than this parser's name.
            baseParser = RHN.HC(null);
        }

        public override void XC(XmlReader reader, XZX item)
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
                        
                        case "OrganizerLocation" :
                        // A self-closing element leaves D untouched, while a start and end tag
                        // pair with nothing between stores an empty string.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            item.D = reader_Value;
                        }
                        break;
                        
                        case "AttendeeLocation" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // A repeated AttendeeLocation overwrites N, so only the last one is
                            // kept.
                            item.N = reader_Value;
                        }
                        break;
                        default :
                        // Names not matched above go to RHN with the same item.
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
