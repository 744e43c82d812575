/*
 * Fills a JZX by recognising three kinds of state-definition child elements, each read by its own
 * parser over a subtree reader. Every kind stores into item.D, so if more than one appears, the
 * last one read is what remains. Names with no case, and attributes, are passed over.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class CHN : EM<JZX>
    {
        /// <summary>
        /// These fields hold only the parser most recently looked up for each kind. They are
        /// assigned inside XC and never read elsewhere in this class.
        /// </summary>
        UHN deleteFromFolderParser;
        BHN deletedOccurrenceParser;
        HHN locationBasedParser;

        new public static CHN HC(string name)
        {
            CHN parser = BM.A<CHN>(name);
            if (parser == null)
            {
                parser = new CHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public CHN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, JZX item)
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
                        
                        case "DeleteFromFolderStateDefinition" :
                        // The parser is looked up on each occurrence through HC, using the
                        // element's own name.
                        deleteFromFolderParser = UHN.HC("DeleteFromFolderStateDefinition");
                        // ReadSubtree gives a reader limited to this element and its descendants.
                        // The outer reader must stay put until the nested parse ends, and LC is
                        // then called with the same element name.
                        item.D = deleteFromFolderParser.XC(reader.ReadSubtree());
                        LC(reader, "DeleteFromFolderStateDefinition");
                        break;
                        
                        case "DeletedOccurrenceStateDefinition" :
                        deletedOccurrenceParser = BHN.HC("DeletedOccurrenceStateDefinition");
                        item.D = deletedOccurrenceParser.XC(reader.ReadSubtree());
                        LC(reader, "DeletedOccurrenceStateDefinition");
                        break;
                        
                        case "LocationBasedStateDefinition" :
                        locationBasedParser = HHN.HC("LocationBasedStateDefinition");
                        item.D = locationBasedParser.XC(reader.ReadSubtree());
                        LC(reader, "LocationBasedStateDefinition");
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
