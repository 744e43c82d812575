/*
 * Reads a CQT. A MovedItemId child is parsed by the TKV parser that TKV.SB returns for that name
 * and stored in MV, and every other element or attribute is passed to a ZO parser built in the
 * constructor. The loop over nodes ends when FB returns false.
 */
namespace Rebex.Exchange {
    using System;
    using System.Xml;
    
    
    internal class MovedItemResponseParser : RO<CQT> {
        
        private ZO baseParser;
        
        /// <summary>
        /// Set again at each MovedItemId element rather than in the constructor.
        /// </summary>
        private TKV itemIdParser;
        
        public MovedItemResponseParser(string elementName) : 
                base(elementName) {
            this.baseParser = ZO.SB(null);
        }
        
        public static MovedItemResponseParser GetInstance(string elementName) {
            MovedItemResponseParser parser = FO.B<MovedItemResponseParser>(elementName);
            if ((parser == null)) {
                parser = new MovedItemResponseParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, CQT target) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if (((localName != null) 
                                && (localName == "MovedItemId"))) {
                        this.itemIdParser = TKV.SB("MovedItemId");
                        // The id is parsed on a subtree reader limited to MovedItemId, and QB is
                        // then called with the same name on the outer reader. A repeated
                        // MovedItemId overwrites MV.
                        target.MV = this.itemIdParser.JB(reader.ReadSubtree());
                        this.QB(reader, "MovedItemId");
                    }
                    else {
                        this.baseParser.JB(reader, target);
                    }
                }
                if (this.YB) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while (more);
        }
    }
}
