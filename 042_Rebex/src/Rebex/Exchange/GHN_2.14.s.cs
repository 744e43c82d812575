/*
 * Fills an LZX from a nested client extension, read by a WI parser over a subtree reader, and from
 * two values taken with ReadContentAsString. One of those two values is converted by VQN.D and the
 * other is kept as text. Since the switch also runs for attribute nodes, those two names can
 * arrive as attributes. HC reuses what BM.A returns or builds and registers a new GHN.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class GHN : EM<LZX>
    {
        WI clientExtensionParser;

        new public static GHN HC(string name)
        {
            GHN parser = BM.A<GHN>(name);
            if (parser == null)
            {
                parser = new GHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public GHN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, LZX item)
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
                        
                        case "ClientExtension" :
                        clientExtensionParser = WI.HC("ClientExtension");
                        // ReadSubtree limits the WI parse to this element, and LC is then called
                        // with the same element name.
                        item.D = clientExtensionParser.XC(reader.ReadSubtree());
                        LC(reader, "ClientExtension");
                        break;
                        
                        case "ActionId" :
                        // On an attribute node, ReadContentAsString returns the attribute's value,
                        // which VQN.D then converts.
                        string reader_ReadContentAsString = reader.ReadContentAsString();
                        item.N = VQN.D(reader_ReadContentAsString);
                        break;
                        
                        case "ExtensionId" :
                        // The identifier is stored exactly as read, with no conversion or flag.
                        item.T = reader.ReadContentAsString();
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
