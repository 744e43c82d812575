/*
 * Fills a PZX from a request-like element whose children carry four integers, a quality value, a
 * nested window, a time and an identifier. Scalar values come from each element's text child, and
 * the window is read by a KAN parser over a subtree reader. Most values are stored with a paired
 * flag that is set in the same step, and GlobalObjectId is the exception. Unmatched names are
 * ignored, and a repeated element overwrites the earlier value.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class DUN : EM<PZX>
    {
        KAN suggestionsWindowParser;

        new public static DUN HC(string name)
        {
            DUN parser = BM.A<DUN>(name);
            if (parser == null)
            {
                parser = new DUN(name);
                BM.V(parser);
            }
            return parser;
        }

        public DUN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, PZX item)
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
                        
                        case "GoodThreshold" :
                        // Each integer case assigns its value and its flag together, and only when
                        // the element has content. An absent or self-closing element therefore
                        // leaves both as they were.
                        if (!reader.IsEmptyElement)
                        {
                            // Read steps onto the text child. A start and end tag pair with
                            // nothing between gives an empty Value, and Convert.ToInt32 throws
                            // FormatException on it.
                            reader.Read();
                            string reader_Value = reader.Value;
                            // Convert.ToInt32 parses with the current culture: "48" gives 48,
                            // "48.5" throws FormatException and "3000000000" throws
                            // OverflowException.
                            item.D = Convert.ToInt32(reader_Value);
                            item.N = true;
                        }
                        break;
                        
                        case "MaximumResultsByDay" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            item.T = Convert.ToInt32(reader_Value);
                            item.O = true;
                        }
                        break;
                        
                        case "MaximumNonWorkHourResultsByDay" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            item.J = Convert.ToInt32(reader_Value);
                            item.L = true;
                        }
                        break;
                        
                        case "MeetingDurationInMinutes" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            item.A = Convert.ToInt32(reader_Value);
                            item.V = true;
                        }
                        break;
                        
                        case "MinimumSuggestionQuality" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // The quality text is converted by JQN.D, and U is set only on that
                            // path.
                            item.R = JQN.D(reader_Value);
                            item.U = true;
                        }
                        break;
                        
                        case "DetailedSuggestionsWindow" :
                        suggestionsWindowParser = KAN.HC("DetailedSuggestionsWindow");
                        // The nested window is read from a subtree reader limited to this element,
                        // and LC is then called with the same name before the loop goes on.
                        item.B = suggestionsWindowParser.XC(reader.ReadSubtree());
                        LC(reader, "DetailedSuggestionsWindow");
                        break;
                        
                        case "CurrentMeetingTime" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // Convert.ToDateTime parses with the current culture's date rules and
                            // throws FormatException on text it cannot read.
                            item.C = Convert.ToDateTime(reader_Value);
                            item.M = true;
                        }
                        break;
                        
                        case "GlobalObjectId" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // The identifier is kept as raw text and has no paired flag. A
                            // self-closing element leaves Z untouched.
                            item.Z = reader_Value;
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
