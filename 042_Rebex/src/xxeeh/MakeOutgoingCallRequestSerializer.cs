/*
 * Fills an lxwrs outgoing-call request from XML. ItemId is parsed by a wrgra serializer into
 * gutvf, and DialString is stored as text in lrznc. Every other element or attribute goes to the
 * szlxy serializer from the constructor. GetInstance hands out one instance per element name via
 * ishkr.
 */
namespace xxeeh {
    
    
    internal class MakeOutgoingCallRequestSerializer : qcrqy<lxwrs> {
        
        private szlxy baseSerializer;
        
        private wrgra itemIdSerializer;
        
        public static MakeOutgoingCallRequestSerializer GetInstance(string elementName) {
            MakeOutgoingCallRequestSerializer serializer = ishkr.iscur<MakeOutgoingCallRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new MakeOutgoingCallRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public MakeOutgoingCallRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, lxwrs target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "ItemId")) {
                        // A wrgra serializer for ItemId is fetched on each match. It reads only
                        // the ItemId subtree into gutvf, and jkkwj then gets the outer reader and
                        // the same name.
                        itemIdSerializer = wrgra.sdukf("ItemId");
                        target.gutvf = itemIdSerializer.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "ItemId");
                    }
                    else {
                        if ((localName == "DialString")) {
                            // <DialString/> leaves lrznc unchanged. With an end tag present, lrznc
                            // takes the Value of the node after the start tag.
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string dialString = reader.Value;
                                target.lrznc = dialString;
                            }
                        }
                        else {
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
