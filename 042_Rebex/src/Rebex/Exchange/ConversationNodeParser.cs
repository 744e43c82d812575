/*
 * Fills an NQT from a ConversationNode element: InternetMessageId goes to D,
 * ParentInternetMessageId to J, and Items is parsed by ItemArrayParser into L. There is no
 * fallback parser, so the switch ignores any other child name. The loop runs until FB returns
 * false.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class ConversationNodeParser : RO<NQT>
    {
        /// <summary>
        /// Set from ItemArrayParser.GetInstance each time an Items element is met.
        /// </summary>
        private ItemArrayParser itemsParser;
        public ConversationNodeParser(string elementName) : 
                base(elementName)
        {
        }
        
        public static ConversationNodeParser GetInstance(string elementName)
        {
            ConversationNodeParser parser = FO.B<ConversationNodeParser>(elementName);
            if ((parser == null))
            {
                parser = new ConversationNodeParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, NQT target)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            bool more;
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string localName = reader.LocalName;
                    string messageId;
                    string parentMessageId;
                    switch (localName)
                    {
                        case "InternetMessageId":
                            // An empty element has no text to read, so the target field keeps its
                            // previous value; the same holds for ParentInternetMessageId.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            messageId = reader.Value;
                            target.D = messageId;
                            break;
                        case "ParentInternetMessageId":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            parentMessageId = reader.Value;
                            target.J = parentMessageId;
                            break;
                        case "Items":
                            this.itemsParser = ItemArrayParser.GetInstance("Items");
                            // Items is handed to ItemArrayParser on a subtree reader limited to
                            // that element, and the returned collection becomes L.
                            target.L = this.itemsParser.JB(reader.ReadSubtree());
                            this.QB(reader, "Items");
                            break;
                    }
                }
                if (this.YB)
                {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while (more);
        }
    }
}
