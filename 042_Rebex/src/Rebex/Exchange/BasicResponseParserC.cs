/*
 * Parses an element into a GQT by forwarding each element or attribute node to a ZO parser created
 * in the constructor; it recognises no names itself. GetInstance asks FO.B for a parser under the
 * element name and, on null, constructs one and hands it to FO.N. Unlike the sibling classes, the
 * loop tests FB directly in its while condition, with the same effect.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class BasicResponseParserC : RO<GQT>
    {
        private ZO baseParser;
        public BasicResponseParserC(string elementName) : 
                base(elementName)
        {
            this.baseParser = ZO.SB(null);
        }
        
        public static BasicResponseParserC GetInstance(string elementName)
        {
            BasicResponseParserC parser = FO.B<BasicResponseParserC>(elementName);
            if ((parser == null))
            {
                parser = new BasicResponseParserC(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, GQT target)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    this.baseParser.JB(reader, target);
                }
                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
    }
}
