/*
 * Fills a yhbnd request object from XML. Its only field of its own is PhoneCallId, which is parsed
 * by a separate ymszz serializer. Every other element or attribute goes to the szlxy serializer
 * created in the constructor. GetInstance supplies one instance per element name through the ishkr
 * registry, and mtkvd steps and stops the reader through the inherited gzoxv, mpjoc, nkzhl and
 * tlkha members.
 */
namespace xxeeh {
    
    
    internal class EndPhoneCallRequestSerializer : qcrqy<yhbnd> {
        
        private szlxy baseSerializer;
        
        private ymszz phoneCallIdSerializer;
        
        public static EndPhoneCallRequestSerializer GetInstance(string elementName) {
            EndPhoneCallRequestSerializer serializer = ishkr.iscur<EndPhoneCallRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new EndPhoneCallRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public EndPhoneCallRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, yhbnd target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "PhoneCallId")) {
                        // The ymszz serializer is fetched again on every match and kept in the
                        // field. It reads through ReadSubtree, which limits it to the PhoneCallId
                        // element and its descendants. jkkwj then gets the outer reader and the
                        // same element name.
                        phoneCallIdSerializer = ymszz.qoqsy("PhoneCallId");
                        target.gfuqq = phoneCallIdSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "PhoneCallId");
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
