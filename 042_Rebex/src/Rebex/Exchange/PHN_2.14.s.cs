/*
 * Fills an AZX from two lists of strings and two scalar values. Each list container is walked
 * through its own subtree reader, which collects the text of String children, while the scalar
 * values are read with the ReadContentAs methods. Because the switch also runs for attribute
 * nodes, those values can come from attributes. Names without a case are skipped, and a repeated
 * container or value replaces the earlier one.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange
{
    internal class PHN : EM<AZX>
    {

        new public static PHN HC(string name)
        {
            PHN parser = BM.A<PHN>(name);
            if (parser == null)
            {
                parser = new PHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public PHN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, AZX item)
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
                        
                        case "UserEnabledExtensions" :
                        // The subtree reader stops the inner loop at the container's end tag.
                        XmlReader subtree = reader.ReadSubtree();
                        List<string> ExtensionId = new List<string>();
                        // The loop runs while AC returns true for the subtree reader. Children
                        // other than String add nothing.
                        while (AC(subtree))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                switch (subtree.LocalName)
                                {
                                    case "String" :
                                    // Read steps from the String start tag to the next node, and
                                    // that node's Value is added. For a String element holding the
                                    // text x, the value added is x.
                                    subtree.Read();
                                    string subtree_Value = subtree.Value;
                                    ExtensionId.Add(subtree_Value);
                                    break;
                                }
                            }
                            // JC is called on the subtree reader after each child, whether or not
                            // it matched.
                            JC(subtree);
                        }
                        // D always receives an array, and it is empty when the container had no
                        // String children.
                        item.D = ExtensionId.ToArray();
                        break;
                        
                        case "UserDisabledExtensions" :
                        // This container is handled the same way as the one above, with separate
                        // locals, and its result goes to N.
                        XmlReader subtree2 = reader.ReadSubtree();
                        List<string> ExtensionId2 = new List<string>();
                        while (AC(subtree2))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                switch (subtree2.LocalName)
                                {
                                    case "String" :
                                    subtree2.Read();
                                    string subtree2_Value = subtree2.Value;
                                    ExtensionId2.Add(subtree2_Value);
                                    break;
                                }
                            }
                            JC(subtree2);
                        }
                        // N also receives an empty array when no String children were found.
                        item.N = ExtensionId2.ToArray();
                        break;
                        
                        case "UserId" :
                        // On an attribute node, ReadContentAsString returns the attribute's text.
                        string reader_ReadContentAsString = reader.ReadContentAsString();
                        item.T = reader_ReadContentAsString;
                        break;
                        
                        case "EnabledOnly" :
                        // ReadContentAsBoolean follows the XML boolean rules, so true or 1 gives
                        // true and false or 0 gives false. Any other text raises an exception.
                        bool reader_ReadContentAsBoolean = reader.ReadContentAsBoolean();
                        item.O = reader_ReadContentAsBoolean;
                        // J is set in the same step as O, so it is set whenever EnabledOnly was
                        // read.
                        item.J = true;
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
