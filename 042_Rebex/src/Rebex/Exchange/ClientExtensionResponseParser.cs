/*
 * Reads a BQT from a response element. ClientExtensions becomes an array of SQT in UV, each built
 * by ClientExtensionParser from one ClientExtension child, and RawMasterTableXml is kept as a
 * string in ZV. Any other name is given to a ZO parser made in the constructor. Each child
 * extension is parsed on its own subtree reader, and QB is then called on the outer reader with
 * the element name. The outer loop runs until FB returns false.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class ClientExtensionResponseParser : RO<BQT>
    {
        private ZO baseParser;
        /// <summary>
        /// Holds whatever ClientExtensionParser.GetInstance last returned; it is set again for
        /// every ClientExtension child rather than in the constructor.
        /// </summary>
        private ClientExtensionParser extensionParser;
        public ClientExtensionResponseParser(string elementName) : 
                base(elementName)
        {
            this.baseParser = ZO.SB(null);
        }
        
        public static ClientExtensionResponseParser GetInstance(string elementName)
        {
            ClientExtensionResponseParser parser = FO.B<ClientExtensionResponseParser>(elementName);
            if ((parser == null))
            {
                parser = new ClientExtensionResponseParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, BQT target)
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
                    string childName;
                    System.Xml.XmlReader subtree;
                    System.Collections.Generic.List<SQT> extensions;
                    string masterTableXml;
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                        case "ClientExtensions":
                            subtree = reader.ReadSubtree();
                            extensions = new System.Collections.Generic.List<SQT>();
                            while (this.HB(subtree))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if (((childName = subtree.LocalName) != null))
                                    {
                                        if ((childName == "ClientExtension"))
                                        {
                                            this.extensionParser = ClientExtensionParser.GetInstance("ClientExtension");
                                            // The one-argument JB overload returns the parsed SQT,
                                            // which is appended in document order.
                                            extensions.Add(this.extensionParser.JB(subtree.ReadSubtree()));
                                            this.QB(reader, "ClientExtension");
                                        }
                                    }
                                }
                                this.GB(subtree);
                            }
                            // UV is replaced by the array built from this element; if there are no
                            // ClientExtension children, it becomes an empty array.
                            target.UV = extensions.ToArray();
                            break;
                        case "RawMasterTableXml":
                            // An empty RawMasterTableXml has no text node to read, so ZV keeps its
                            // previous value.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            reader.Read();
                            // The master table is stored as a plain string and is not parsed here.
                            masterTableXml = reader.Value;
                            target.ZV = masterTableXml;
                            break;
                        default:
                            this.baseParser.JB(reader, target);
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
