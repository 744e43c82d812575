/*
 * Fills a QQT from an XML element. The text of an AppMarketplaceUrl child goes into BV, and every
 * other element or attribute is handed to a ZO parser made in the constructor. GetInstance and the
 * loop driven by FB have the same shape as in the other response parsers here.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class AppMarketplaceUrlResponseParser : RO<QQT>
    {
        private ZO baseParser;
        public AppMarketplaceUrlResponseParser(string elementName) : 
                base(elementName)
        {
            // One ZO instance per parser; it receives every node that is not AppMarketplaceUrl.
            this.baseParser = ZO.SB(null);
        }
        
        public static AppMarketplaceUrlResponseParser GetInstance(string elementName)
        {
            AppMarketplaceUrlResponseParser parser = FO.B<AppMarketplaceUrlResponseParser>(elementName);
            if ((parser == null))
            {
                parser = new AppMarketplaceUrlResponseParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, QQT target)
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
                    string url = null;
                    string localName = reader.LocalName;
                    if (((localName != null) 
                                && (localName == "AppMarketplaceUrl")))
                    {
                        // An empty <AppMarketplaceUrl/> has no text node, so Read would step to
                        // whatever follows it. Skipping it leaves BV as it was.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            url = reader.Value;
                            target.BV = url;
                        }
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
