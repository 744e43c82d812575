/*
 * Parses an element into an LQT with no element names of its own. Every element or attribute node
 * is passed, with the target, to a ZO parser made by ZO.SB(null) in the constructor, so LQT gets
 * only what that parser fills in. GetInstance returns the FO.B result for the element name, or
 * builds a parser and passes it to FO.N when that result is null. Nodes are visited until FB
 * returns false.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class BasicResponseParserB : RO<LQT>
    {
        private ZO baseParser;
        public BasicResponseParserB(string elementName) : 
                base(elementName)
        {
            this.baseParser = ZO.SB(null);
        }
        
        public static BasicResponseParserB GetInstance(string elementName)
        {
            BasicResponseParserB parser = FO.B<BasicResponseParserB>(elementName);
            if ((parser == null))
            {
                parser = new BasicResponseParserB(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, LQT target)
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
                    this.baseParser.JB(reader, target);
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
