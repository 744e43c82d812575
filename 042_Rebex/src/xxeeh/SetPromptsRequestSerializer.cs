/*
 * Fills an rdjmf request object from XML. ConfigurationObject is stored as text in kppls, and
 * PromptNames becomes a string array with one entry per String child. Every other element or
 * attribute goes to the szlxy serializer created in the constructor. GetInstance supplies one
 * instance per element name through ishkr, and the inherited gzoxv, mpjoc, nkzhl and tlkha members
 * start, step and stop the main loop.
 */
namespace xxeeh {
    using System.Collections.Generic;
    
    
    internal class SetPromptsRequestSerializer : qcrqy<rdjmf> {
        
        private szlxy baseSerializer;
        
        public static SetPromptsRequestSerializer GetInstance(string elementName) {
            SetPromptsRequestSerializer serializer = ishkr.iscur<SetPromptsRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new SetPromptsRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public SetPromptsRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, rdjmf target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "ConfigurationObject")) {
                        // <ConfigurationObject/> leaves kppls unchanged. Otherwise kppls takes the
                        // Value of the first node after the start tag.
                        if ((reader.IsEmptyElement != true)) {
                            reader.Read();
                            string configurationObject = reader.Value;
                            target.kppls = configurationObject;
                        }
                    }
                    else {
                        if ((localName == "PromptNames")) {
                            // The PromptNames children are walked through a subtree reader that
                            // qrwkp advances. Only children named String add their text, and mpjoc
                            // runs on the subtree after every node.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            for (; (qrwkp(subtree) != false); ) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((subtree.LocalName == "String")) {
                                        subtree.Read();
                                        string value = subtree.Value;
                                        values.Add(value);
                                    }
                                }
                                mpjoc(subtree);
                            }
                            // zhkdm is replaced with a new array. An empty PromptNames gives a
                            // zero-length array, and String children "greeting" and "away" give
                            // ["greeting", "away"].
                            target.zhkdm = values.ToArray();
                        }
                        else {
                            // Any other name, including attributes, is read by szlxy.frfzl into
                            // the target.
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
