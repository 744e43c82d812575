/*
 * Fills an MZX from a nested Email element, an attendee type and a conflicts flag. The Email
 * element is read by a TUN parser over a subtree reader, which yields its name, address and
 * routing type. The attendee type is converted by HQN.D, and the boolean is stored with a paired
 * flag. Names without a case are ignored.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class XUN : EM<MZX>
    {
        TUN emailParser;

        new public static XUN HC(string name)
        {
            XUN parser = BM.A<XUN>(name);
            if (parser == null)
            {
                parser = new XUN(name);
                BM.V(parser);
            }
            return parser;
        }

        public XUN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, MZX item)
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
                        
                        case "Email" :
                        emailParser = TUN.HC("Email");
                        // ReadSubtree keeps the TUN parse inside the Email element, and LC is then
                        // called with the same name.
                        item.D = emailParser.XC(reader.ReadSubtree());
                        LC(reader, "Email");
                        break;
                        
                        case "AttendeeType" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // A self-closing AttendeeType leaves N untouched.
                            item.N = HQN.D(reader_Value);
                        }
                        break;
                        
                        case "ExcludeConflicts" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // Convert.ToBoolean accepts only true or false in any letter case, so
                            // the text 1 or 0 throws FormatException.
                            item.T = Convert.ToBoolean(reader_Value);
                            // O is set only after T was read from content, so an absent or
                            // self-closing element leaves both unchanged.
                            item.O = true;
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
