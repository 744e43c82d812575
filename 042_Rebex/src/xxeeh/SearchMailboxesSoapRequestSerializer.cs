/*
 * Fills an eioai mailbox-search request from XML. FolderNames becomes a string array built from
 * its FolderName children, and Mailbox is parsed into kijwe by a zkzus serializer. Every other
 * element or attribute goes to the szlxy serializer made in the constructor. GetInstance supplies
 * one instance per element name through ishkr, and the inherited gzoxv, mpjoc, nkzhl and tlkha
 * members step and stop the main loop.
 */
namespace xxeeh {
    using System.Collections.Generic;
    
    
    internal class SearchMailboxesSoapRequestSerializer : qcrqy<eioai> {
        
        private szlxy baseSerializer;
        
        private zkzus mailboxSerializer;
        
        public static SearchMailboxesSoapRequestSerializer GetInstance(string elementName) {
            SearchMailboxesSoapRequestSerializer serializer = ishkr.iscur<SearchMailboxesSoapRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new SearchMailboxesSoapRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public SearchMailboxesSoapRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, eioai target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "FolderNames")) {
                        // The FolderNames children are read through a subtree reader that qrwkp
                        // advances. Each FolderName child adds the text after its start tag, other
                        // child names add nothing, and mpjoc runs on the subtree after each node.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                        for (; (qrwkp(subtree) != false); ) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((subtree.LocalName == "FolderName")) {
                                    subtree.Read();
                                    string value = subtree.Value;
                                    values.Add(value);
                                }
                            }
                            mpjoc(subtree);
                        }
                        // zlzcm is replaced by a new array. No FolderName children give an empty
                        // array, and children "Inbox" and "Sent" give ["Inbox", "Sent"] in order.
                        target.zlzcm = values.ToArray();
                    }
                    else {
                        if ((localName == "Mailbox")) {
                            // A zkzus serializer fetched under the name Mailbox reads only that
                            // subtree. jkkwj then gets the outer reader.
                            mailboxSerializer = zkzus.ziicp("Mailbox");
                            target.kijwe = mailboxSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "Mailbox");
                        }
                        else {
                            baseSerializer.frfzl(reader, target);
                        }
                    }
                }
                if ((nkzhl == true)) {
                    mpjoc(reader);
                }
                if ((tlkha(reader) == false)) {
                    break;
                }
            }
        }
    }
}
