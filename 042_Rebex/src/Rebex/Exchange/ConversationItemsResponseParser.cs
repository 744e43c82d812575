/*
 * Reads an RQT. A Conversation child is parsed by ConversationParser on its own subtree and stored
 * in AV, while every other element or attribute goes to a ZO parser made in the constructor.
 * GetInstance returns the FO.B result for the element name, or creates a new parser and registers
 * it through FO.N.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class ConversationItemsResponseParser : RO<RQT>
    {
        private ZO baseParser;
        /// <summary>
        /// Set from ConversationParser.GetInstance each time a Conversation element is met.
        /// </summary>
        private ConversationParser conversationParser;
        public ConversationItemsResponseParser(string elementName) : 
                base(elementName)
        {
            this.baseParser = ZO.SB(null);
        }
        
        public static ConversationItemsResponseParser GetInstance(string elementName)
        {
            ConversationItemsResponseParser parser = FO.B<ConversationItemsResponseParser>(elementName);
            if ((parser == null))
            {
                parser = new ConversationItemsResponseParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, RQT target)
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
                    if (((localName != null) 
                                && (localName == "Conversation")))
                    {
                        this.conversationParser = ConversationParser.GetInstance("Conversation");
                        // The subtree reader limits ConversationParser to this element. If
                        // Conversation appears more than once, AV ends with the last one parsed.
                        target.AV = this.conversationParser.JB(reader.ReadSubtree());
                        this.QB(reader, "Conversation");
                    }
                    else
                    {
                        this.baseParser.JB(reader, target);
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
