/*
 * Fills a jwxqi request object from XML. It takes only MailboxSmtpAddress as text into tpahy and
 * passes every other element or attribute to the szlxy serializer made in the constructor.
 * GetInstance hands out one instance per element name through ishkr.
 */
namespace xxeeh {
    
    
    internal class GetImRequestInitializationRequestSerializer : qcrqy<jwxqi> {
        
        private szlxy baseSerializer;
        
        public static GetImRequestInitializationRequestSerializer GetInstance(string elementName) {
            GetImRequestInitializationRequestSerializer serializer = ishkr.iscur<GetImRequestInitializationRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new GetImRequestInitializationRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public GetImRequestInitializationRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, jwxqi target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "MailboxSmtpAddress")) {
                        // <MailboxSmtpAddress/> is skipped and leaves tpahy unchanged. Otherwise
                        // tpahy gets the Value of the node after the start tag, which is an empty
                        // string when the element has an end tag but no text.
                        if ((reader.IsEmptyElement != true)) {
                            reader.Read();
                            string smtpAddress = reader.Value;
                            target.tpahy = smtpAddress;
                        }
                    }
                    else {
                        // Any name other than MailboxSmtpAddress, including attributes, is read by
                        // szlxy.frfzl into the same target.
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
