/*
 * Fills a zlbed request object from XML. The Mailbox element is handed to a zkzus serializer, and
 * every other element or attribute goes to the szlxy serializer built in the constructor.
 * GetInstance hands out one instance per element name through the ishkr registry. The inherited
 * gzoxv, mpjoc, nkzhl and tlkha members drive the reading loop in mtkvd.
 */
namespace xxeeh {
    
    
    internal class GetSharingFolderRequestSerializer : qcrqy<zlbed> {
        
        private szlxy baseSerializer;
        
        private zkzus mailboxSerializer;
        
        public static GetSharingFolderRequestSerializer GetInstance(string elementName) {
            GetSharingFolderRequestSerializer serializer = ishkr.iscur<GetSharingFolderRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new GetSharingFolderRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public GetSharingFolderRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, zlbed target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Mailbox")) {
                        // A zkzus serializer for Mailbox is fetched on each match. It parses only
                        // the Mailbox subtree into cxbhc, and jkkwj then gets the outer reader
                        // with the same name.
                        mailboxSerializer = zkzus.ziicp("Mailbox");
                        target.cxbhc = mailboxSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "Mailbox");
                    }
                    else {
                        baseSerializer.frfzl(reader, target);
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
