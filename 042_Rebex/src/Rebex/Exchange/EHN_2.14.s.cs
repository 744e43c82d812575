/*
 * Fills a VZX from two child elements: a conversation identifier read by an OZ parser over a
 * subtree reader, and a sync state decoded from base64 text. Other names are ignored, and a
 * repeated element replaces the earlier value. HC returns what BM.A gives for the name or
 * registers a new EHN through BM.V.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class EHN : EM<VZX>
    {
        OZ conversationIdParser;

        new public static EHN HC(string name)
        {
            EHN parser = BM.A<EHN>(name);
            if (parser == null)
            {
                parser = new EHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public EHN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, VZX item)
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
                        
                        case "ConversationId" :
                        conversationIdParser = OZ.HC("ConversationId");
                        // ReadSubtree limits the OZ parse to this element, and LC is called with
                        // the same name afterwards.
                        item.D = conversationIdParser.XC(reader.ReadSubtree());
                        LC(reader, "ConversationId");
                        break;
                        
                        case "SyncState" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // Invalid base64 throws FormatException. A self-closing element leaves
                            // N unset, while a start and end tag pair with nothing between yields
                            // an empty byte array.
                            item.N = Convert.FromBase64String(reader_Value);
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
