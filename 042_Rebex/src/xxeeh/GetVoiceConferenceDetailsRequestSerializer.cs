/*
 * Fills a beoql request object from XML. ConfigurationObject is stored as text in wjwvd, and
 * HoursElapsedSinceLastModified is converted to an int in rutac. Other elements and attributes go
 * to the szlxy serializer made in the constructor. GetInstance supplies one instance per element
 * name via ishkr, and the inherited gzoxv, mpjoc, nkzhl and tlkha members step and end the loop.
 */
namespace xxeeh {
    
    
    internal class GetVoiceConferenceDetailsRequestSerializer : qcrqy<beoql> {
        
        private szlxy baseSerializer;
        
        public static GetVoiceConferenceDetailsRequestSerializer GetInstance(string elementName) {
            GetVoiceConferenceDetailsRequestSerializer serializer = ishkr.iscur<GetVoiceConferenceDetailsRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new GetVoiceConferenceDetailsRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public GetVoiceConferenceDetailsRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, beoql target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "ConfigurationObject")) {
                        // A self-closing ConfigurationObject leaves wjwvd unchanged. Otherwise
                        // wjwvd takes the Value of the first node inside the element.
                        if ((reader.IsEmptyElement != true)) {
                            reader.Read();
                            string configurationObject = reader.Value;
                            target.wjwvd = configurationObject;
                        }
                    }
                    else {
                        if ((localName == "HoursElapsedSinceLastModified")) {
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string hours = reader.Value;
                                // Convert.ToInt32 parses the text with the current culture, so
                                // "12" gives 12. Empty text throws FormatException, and
                                // "3000000000" throws OverflowException because it exceeds
                                // Int32.MaxValue.
                                target.rutac = System.Convert.ToInt32(hours);
                            }
                        }
                        else {
                            // Names other than the two above are passed with the target to
                            // szlxy.frfzl.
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
