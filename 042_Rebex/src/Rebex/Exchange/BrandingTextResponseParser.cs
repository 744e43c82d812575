/*
 * Copies four text fields of an XML element into an MQT: ImageBase64 to RV, EmailText to PV,
 * PortalText to NV and DisclaimerText to XV. Each value is stored as the raw string with no
 * decoding, so ImageBase64 stays Base64 text. Names outside these four reach the default branch
 * and go to a ZO parser built in the constructor. The method loops node by node until FB returns
 * false, calling GB after each node only when YB is set.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class BrandingTextResponseParser : RO<MQT>
    {
        private ZO baseParser;
        public BrandingTextResponseParser(string elementName) : 
                base(elementName)
        {
            this.baseParser = ZO.SB(null);
        }
        
        public static BrandingTextResponseParser GetInstance(string elementName)
        {
            BrandingTextResponseParser parser = FO.B<BrandingTextResponseParser>(elementName);
            if ((parser == null))
            {
                parser = new BrandingTextResponseParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, MQT target)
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
                    string localName = reader.LocalName;
                    string image;
                    string emailText;
                    string portalText;
                    string disclaimerText;
                    // A switch on a string sends a null value to the default branch, as it does
                    // any unlisted name.
                    switch (localName)
                    {
                        case "ImageBase64":
                            // Each case skips an empty element, because it has no text node and
                            // Read would move past it; the target field then keeps its earlier
                            // value.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            // Read moves to the element's first child, and its Value, the element
                            // text, is copied as is.
                            reader.Read();
                            image = reader.Value;
                            target.RV = image;
                            break;
                        case "EmailText":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            emailText = reader.Value;
                            target.PV = emailText;
                            break;
                        case "PortalText":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            portalText = reader.Value;
                            target.NV = portalText;
                            break;
                        case "DisclaimerText":
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            disclaimerText = reader.Value;
                            target.XV = disclaimerText;
                            break;
                        default:
                            // Any element not listed above is passed, with the same MQT, to the ZO
                            // parser.
                            this.baseParser.JB(reader, target);
                            break;
                    }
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
