/*
 * Fills an xsghs request object from XML by walking an XmlReader node by node. GetInstance returns
 * one serializer per element name through the ishkr registry. mtkvd matches each element or
 * attribute by local name: ConfigurationObject and PromptName are stored as text, and AudioData is
 * decoded from Base64 into bytes. Any other name is handed to the szlxy serializer built in the
 * constructor.
 */
namespace xxeeh {
    
    
    internal class CreateVoiceMessageRequestSerializer : qcrqy<xsghs> {
        
        private szlxy baseSerializer;
        
        /// <summary>
        /// Returns the instance ishkr.iscur finds for this element name. When the lookup gives
        /// null, a new one is built, passed to ishkr.tznpd and then returned.
        /// </summary>
        public static CreateVoiceMessageRequestSerializer GetInstance(string elementName) {
            CreateVoiceMessageRequestSerializer serializer = ishkr.iscur<CreateVoiceMessageRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new CreateVoiceMessageRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public CreateVoiceMessageRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, xsghs target) {
            // When gzoxv reports true, mpjoc runs once before the loop. The loop then checks nkzhl
            // after every node and stops as soon as tlkha returns false.
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "ConfigurationObject")) {
                        // A self-closing element such as <PromptName/> is skipped, so the target
                        // field keeps its previous value. Otherwise Read moves to the first child
                        // node, so <PromptName></PromptName> yields an empty string.
                        if ((reader.IsEmptyElement != true)) {
                            reader.Read();
                            string configurationObject = reader.Value;
                            target.dflps = configurationObject;
                        }
                    }
                    else {
                        if ((localName == "PromptName")) {
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string promptName = reader.Value;
                                target.bxdgq = promptName;
                            }
                        }
                        else {
                            if ((localName == "AudioData")) {
                                if ((reader.IsEmptyElement != true)) {
                                    reader.Read();
                                    string audioData = reader.Value;
                                    // Convert.FromBase64String throws FormatException on text that
                                    // is not valid Base64. Empty text gives an empty array, and
                                    // "AQID" decodes to the three bytes 1, 2 and 3.
                                    target.vvjvw = System.Convert.FromBase64String(audioData);
                                }
                            }
                            else {
                                // Unmatched names go to szlxy.frfzl together with the same target
                                // object.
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
