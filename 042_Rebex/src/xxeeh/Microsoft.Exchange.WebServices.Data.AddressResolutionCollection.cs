/*
 * Reads an element into a yinly by parsing a Mailbox child into zgset and a Contact child into
 * ozbgs. Each child gets its own serializer, which reads the child through a subtree reader, and
 * jkkwj is then called with the child's name. Child names other than these two are passed over, so
 * they leave the result unchanged.
 */
namespace xxeeh {
    
    
    internal class zjwut : qcrqy<yinly> {
        
        private zkzus mailboxSerializer;
        
        private sqshi contactSerializer;
        
        /// <summary>
        /// Asks ishkr.iscur for an instance keyed by the element name. Only when that yields null
        /// is a new one built, handed to ishkr.tznpd and returned.
        /// </summary>
        public static zjwut tihgd(string elementName) {
            zjwut cached = ishkr.iscur<zjwut>(elementName);
            if ((cached == null)) {
                zjwut created = new zjwut(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public zjwut(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, yinly result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            // Only Element and Attribute nodes are matched by name. After each node, mpjoc runs
            // when nkzhl is set, and tlkha decides whether another pass follows.
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    if ((name == "Mailbox")) {
                        this.mailboxSerializer = zkzus.ziicp("Mailbox");
                        // ReadSubtree limits the Mailbox serializer to that element and its
                        // descendants.
                        result.zgset = this.mailboxSerializer.psqsz(reader.ReadSubtree());
                        this.jkkwj(reader, "Mailbox");
                    }
                    else {
                        if ((name == "Contact")) {
                            this.contactSerializer = sqshi.cdnhd("Contact");
                            result.ozbgs = this.contactSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Contact");
                        }
                    }
                }
                if (this.nkzhl) {
                    this.mpjoc(reader);
                }
            } while (this.tlkha(reader));
        }
    }
}
