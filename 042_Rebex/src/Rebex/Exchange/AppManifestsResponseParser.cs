/*
 * Reads an XML element into an HQT. A Manifests child becomes an array of byte arrays in SV, one
 * for each Manifest entry, decoded from Base64. Any other element or attribute is passed to a ZO
 * parser built in the constructor. GetInstance returns what FO.B yields for the element name; when
 * that is null, it creates a parser and hands it to FO.N. JB keeps looping over nodes until FB
 * returns false.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class AppManifestsResponseParser : RO<HQT>
    {
        /// <summary>
        /// Created once per instance with ZO.SB(null); the else branch of JB hands it every node
        /// whose name is not Manifests, along with the same target.
        /// </summary>
        private ZO baseParser;
        public AppManifestsResponseParser(string elementName) : 
                base(elementName)
        {
            this.baseParser = ZO.SB(null);
        }
        
        public static AppManifestsResponseParser GetInstance(string elementName)
        {
            AppManifestsResponseParser parser = FO.B<AppManifestsResponseParser>(elementName);
            if ((parser == null))
            {
                parser = new AppManifestsResponseParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, HQT target)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            bool more;
            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace and end tags
                // go straight to the YB/GB and FB steps.
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string childName;
                    System.Xml.XmlReader subtree;
                    System.Collections.Generic.List<byte[]> manifests;
                    string manifest;
                    string localName = reader.LocalName;
                    if (((localName != null) 
                                && (localName == "Manifests")))
                    {
                        // ReadSubtree limits the inner loop to Manifests and its descendants, so
                        // only Manifest children of this element are collected.
                        subtree = reader.ReadSubtree();
                        manifests = new System.Collections.Generic.List<byte[]>();
                        while (this.HB(subtree))
                        {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                if (((childName = subtree.LocalName) != null))
                                {
                                    if ((childName == "Manifest"))
                                    {
                                        // Read moves from the Manifest start tag to its text node,
                                        // whose Value is the Base64 text. Convert.FromBase64String
                                        // throws FormatException on malformed text, and nothing
                                        // here catches it.
                                        subtree.Read();
                                        manifest = subtree.Value;
                                        manifests.Add(System.Convert.FromBase64String(manifest));
                                    }
                                }
                            }
                            this.GB(subtree);
                        }
                        // SV is replaced each time a Manifests element is met. A Manifests element
                        // with no Manifest children yields an empty array.
                        target.SV = manifests.ToArray();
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
