/*
 * Fills a WZX from a node stream, taking a date and a boolean from named child elements and
 * passing every other element or attribute to an RHN base parser. HC returns what BM.A gives for
 * the name and otherwise builds a new BHN and hands it to BM.V. Matching uses LocalName, so
 * namespace prefixes play no part.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{

    internal class BHN : EM<WZX>
    {
        RHN baseParser;

        new public static BHN HC(string name)
        {
            BHN parser = BM.A<BHN>(name);
            if (parser == null)
            {
                parser = new BHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public BHN(string name) : base(name)
        {
            // The base parser is fetched with a null name rather than this parser's name.
            baseParser = RHN.HC(null);
        }

        public override void XC(XmlReader reader, WZX item)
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
                        
                        case "OccurrenceDate" :
                        // A self-closing element is skipped, so T keeps whatever value it had
                        // before.
                        if (!reader.IsEmptyElement)
                        {
                            // Read moves from the start tag to its text child. A start and end tag
                            // pair with nothing between leaves Value empty, which the conversion
                            // rejects.
                            reader.Read();
                            // RoundtripKind keeps the kind of the text: a trailing Z gives Utc, an
                            // offset gives Local, and no zone gives Unspecified.
                            string reader_Value = reader.Value;
                            // XmlConvert.ToDateTime reads the XML date format independent of
                            // culture and throws FormatException on text it cannot read.
                            item.T = XmlConvert.ToDateTime(reader_Value,
                                XmlDateTimeSerializationMode.RoundtripKind);
                        }
                        break;
                        
                        case "IsOccurrencePresent" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // Convert.ToBoolean accepts only true or false in any letter case,
                            // with surrounding spaces allowed. The text 1 or 0 throws
                            // FormatException.
                            item.O = Convert.ToBoolean(reader_Value);
                            // J is set only after O has been read from content, so an absent or
                            // self-closing element leaves both unchanged.
                            item.J = true;
                        }
                        break;
                        default :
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
