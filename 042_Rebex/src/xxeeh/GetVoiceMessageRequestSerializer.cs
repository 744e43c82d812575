/*
 * Fills a ynyvf request object from XML. ConfigurationObject goes into qbnbh and PromptName into
 * dxghu, both as plain text, and every other element or attribute goes to the szlxy serializer
 * built in the constructor. GetInstance gives one instance per element name through the ishkr
 * registry. mtkvd runs a loop that the inherited gzoxv, mpjoc, nkzhl and tlkha members start, step
 * and end.
 */
namespace xxeeh {
    
    
    internal class GetVoiceMessageRequestSerializer : qcrqy<ynyvf> {
        
        private szlxy baseSerializer;
        
        public static GetVoiceMessageRequestSerializer GetInstance(string elementName) {
            GetVoiceMessageRequestSerializer serializer = ishkr.iscur<GetVoiceMessageRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new GetVoiceMessageRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public GetVoiceMessageRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, ynyvf target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "ConfigurationObject")) {
                        // A self-closing element is skipped and the field keeps its earlier value.
                        // <PromptName></PromptName> stores an empty string, because Read lands on
                        // the end tag, whose Value is empty.
                        if ((reader.IsEmptyElement != true)) {
                            reader.Read();
                            string configurationObject = reader.Value;
                            target.qbnbh = configurationObject;
                        }
                    }
                    else {
                        if ((localName == "PromptName")) {
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string promptName = reader.Value;
                                target.dxghu = promptName;
                            }
                        }
                        else {
                            // Unrecognised names, including attributes, are read by szlxy.frfzl
                            // into the same target.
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
