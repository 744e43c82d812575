/*
 * Builds a PQT from a Conversation element. ConversationId is parsed by a TKV parser into D, and
 * SyncState is Base64-decoded into bytes in J. ConversationNodes becomes an array of NQT in L, one
 * for each ConversationNode child, each parsed by ConversationNodeParser. Other child names match
 * no case and are not passed on. Nested elements are parsed through subtree readers, and QB is
 * called on the outer reader after each one.
 */
namespace Rebex.Exchange {
    using System;
    using System.Xml;
    
    
    internal class ConversationParser : RO<PQT> {
        
        /// <summary>
        /// Obtained from TKV.SB for ConversationId each time that element appears.
        /// </summary>
        private TKV itemIdParser;
        
        private ConversationNodeParser nodeParser;
        
        public ConversationParser(string elementName) : 
                base(elementName) {
        }
        
        public static ConversationParser GetInstance(string elementName) {
            ConversationParser parser = FO.B<ConversationParser>(elementName);
            if ((parser == null)) {
                parser = new ConversationParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, PQT target) {
            if (this.LB(reader)) {
                this.GB(reader);
            }
            bool more;
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string syncState;
                    System.Xml.XmlReader subtree;
                    System.Collections.Generic.List<NQT> nodes;
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "ConversationId":
                            this.itemIdParser = TKV.SB("ConversationId");
                            target.D = this.itemIdParser.JB(reader.ReadSubtree());
                            this.QB(reader, "ConversationId");
                            break;
                        case "SyncState":
                            if (reader.IsEmptyElement) {
                                break;
                            }
                            reader.Read();
                            syncState = reader.Value;
                            // Malformed Base64 in SyncState throws FormatException out of JB; an
                            // empty SyncState element is skipped above and leaves J unchanged.
                            target.J = System.Convert.FromBase64String(syncState);
                            break;
                        case "ConversationNodes":
                            subtree = reader.ReadSubtree();
                            nodes = new System.Collections.Generic.List<NQT>();
                            // Only ConversationNode children are collected, and their order in the
                            // array follows the document.
                            while (this.HB(subtree)) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    string childName;
                                    if (((childName = subtree.LocalName) != null)) {
                                        if ((childName == "ConversationNode")) {
                                            this.nodeParser = ConversationNodeParser.GetInstance("ConversationNode");
                                            nodes.Add(this.nodeParser.JB(subtree.ReadSubtree()));
                                            this.QB(reader, "ConversationNode");
                                        }
                                    }
                                }
                                this.GB(subtree);
                            }
                            // L holds only the nodes of the last ConversationNodes element met;
                            // with no ConversationNode children it is an empty array.
                            target.L = nodes.ToArray();
                            break;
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
