/*
 * Fills an fffhk request object from XML. The PhoneCallId element is parsed into zobum by a ymszz
 * serializer, and every other element or attribute goes to the szlxy serializer built in the
 * constructor. GetInstance gives one instance per element name through the ishkr registry. mtkvd's
 * loop is started, stepped and stopped by the inherited gzoxv, mpjoc, nkzhl and tlkha members.
 */
namespace xxeeh {
    
    
    internal class UpdatePhoneCallRequestSerializer : qcrqy<fffhk> {
        
        private szlxy baseSerializer;
        
        private ymszz phoneCallIdSerializer;
        
        public static UpdatePhoneCallRequestSerializer GetInstance(string elementName) {
            UpdatePhoneCallRequestSerializer serializer = ishkr.iscur<UpdatePhoneCallRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new UpdatePhoneCallRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public UpdatePhoneCallRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, fffhk target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "PhoneCallId")) {
                        // A ymszz serializer for PhoneCallId is fetched on each match and kept in
                        // the field. It reads only that element's subtree into zobum, and jkkwj
                        // then gets the outer reader and the same name.
                        phoneCallIdSerializer = ymszz.qoqsy("PhoneCallId");
                        target.zobum = phoneCallIdSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "PhoneCallId");
                    }
                    else {
                        // Names other than PhoneCallId go with the target to szlxy.frfzl.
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
