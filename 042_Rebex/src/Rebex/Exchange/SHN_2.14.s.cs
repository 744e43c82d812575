/*
 * Fills a GZX from an action type converted by RQN.D, an item identifier read by an OZ parser over
 * a subtree reader, and a reminder time kept as text. Names without a case are ignored, and none
 * of these values carries a flag. HC returns what BM.A gives for the name or builds a new SHN and
 * hands it to BM.V.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class SHN : EM<GZX>
    {
        OZ itemIdParser;

        new public static SHN HC(string name)
        {
            SHN parser = BM.A<SHN>(name);
            if (parser == null)
            {
                parser = new SHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public SHN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, GZX item)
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
                        
                        case "ActionType" :
                        // A self-closing ActionType leaves D untouched.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            item.D = RQN.D(reader_Value);
                        }
                        break;
                        
                        case "ItemId" :
                        itemIdParser = OZ.HC("ItemId");
                        // ReadSubtree limits the OZ parse to the ItemId element, and LC is called
                        // with the same name afterwards.
                        item.N = itemIdParser.XC(reader.ReadSubtree());
                        LC(reader, "ItemId");
                        break;
                        
                        case "NewReminderTime" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // The reminder time is stored as raw text with no date conversion, so
                            // any text is accepted. A start and end tag pair with nothing between
                            // stores an empty string.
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
