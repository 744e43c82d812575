/*
 * Fills a vyfup send-message request from XML. SendingAs becomes one zkzus-parsed value in osuct,
 * and Recipients becomes an array of pzsti values with one per Mailbox child. MailTipsRequested is
 * converted by ontay.accls into hmxrw. All other names go to the szlxy serializer built in the
 * constructor. GetInstance gives one instance per element name through ishkr.
 */
namespace xxeeh {
    
    
    internal class SendMessageRequestSerializer : qcrqy<vyfup> {
        
        private szlxy baseSerializer;
        
        /// <summary>
        /// This field is reassigned for both SendingAs and each recipient Mailbox, so it holds the
        /// most recently fetched zkzus serializer.
        /// </summary>
        private zkzus mailboxSerializer;
        
        public static SendMessageRequestSerializer GetInstance(string elementName) {
            SendMessageRequestSerializer serializer = ishkr.iscur<SendMessageRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new SendMessageRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public SendMessageRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, vyfup target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "SendingAs")) {
                        // SendingAs is parsed with a zkzus serializer fetched under that element
                        // name, reading only its subtree. jkkwj then gets the outer reader with
                        // the same name.
                        mailboxSerializer = zkzus.ziicp("SendingAs");
                        target.osuct = mailboxSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "SendingAs");
                    }
                    else {
                        if ((localName == "Recipients")) {
                            // The Recipients children are read through a subtree reader driven by
                            // qrwkp. Each Mailbox child is parsed from its own nested subtree and
                            // appended in document order, and mpjoc runs on the outer subtree
                            // after every node.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<pzsti> recipients = new System.Collections.Generic.List<pzsti>();
                            for (; (qrwkp(subtree) != false); ) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((subtree.LocalName == "Mailbox")) {
                                        mailboxSerializer = zkzus.ziicp("Mailbox");
                                        recipients.Add(mailboxSerializer.psqsz(subtree.ReadSubtree()));
                                        jkkwj(reader, "Mailbox");
                                    }
                                }
                                mpjoc(subtree);
                            }
                            // uwugj gets a new array, which is empty when Recipients has no
                            // Mailbox children.
                            target.uwugj = recipients.ToArray();
                        }
                        else {
                            if ((localName == "MailTipsRequested")) {
                                if ((reader.IsEmptyElement != true)) {
                                    reader.Read();
                                    string mailTips = reader.Value;
                                    // The text of the first node inside the element is passed to
                                    // ontay.accls, and its result is stored in hmxrw. A
                                    // self-closing element leaves hmxrw unchanged.
                                    target.hmxrw = ontay.accls(mailTips);
                                }
                            }
                            else {
                                baseSerializer.frfzl(reader, target);
                            }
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
