/*
 * Fills an FZX with three strings, taken from the text of the Name, Address and RoutingType child
 * elements. No value is converted or flagged, and names without a case are ignored. XUN uses this
 * parser for its nested Email element.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class TUN : EM<FZX>
    {

        new public static TUN HC(string name)
        {
            TUN parser = BM.A<TUN>(name);
            if (parser == null)
            {
                parser = new TUN(name);
                BM.V(parser);
            }
            return parser;
        }

        public TUN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, FZX item)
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
                        
                        case "Name" :
                        // A self-closing element leaves the field as it was. A start and end tag
                        // pair with nothing between stores an empty string, because Read then
                        // lands on the end tag.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // A repeated element overwrites the field, so the last occurrence
                            // wins.
                            item.D = reader_Value;
                        }
                        break;
                        
                        case "Address" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // The address is kept verbatim, with no check of its form.
                            item.N = reader_Value;
                        }
                        break;
                        
                        case "RoutingType" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // The routing type is also kept as raw text and is not mapped to any
                            // set of values.
                            item.T = reader_Value;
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
