/*
 * Fills a daxod availability request from XML. The Ids element becomes a string array, one entry
 * per Id child, and ReturnFullTimeZoneData becomes a boolean paired with the flag jibwt. All other
 * names go to the szlxy serializer built in the constructor. GetInstance gives one instance per
 * element name through ishkr.
 */
namespace xxeeh {
    using System.Collections.Generic;
    
    
    internal class GetUserAvailabilityRequestSerializer : qcrqy<daxod> {
        
        private szlxy baseSerializer;
        
        public static GetUserAvailabilityRequestSerializer GetInstance(string elementName) {
            GetUserAvailabilityRequestSerializer serializer = ishkr.iscur<GetUserAvailabilityRequestSerializer>(elementName);
            if ((serializer == null)) {
                serializer = new GetUserAvailabilityRequestSerializer(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public GetUserAvailabilityRequestSerializer(string elementName) : 
                base(elementName) {
            baseSerializer = szlxy.lyuhc(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, daxod target) {
            bool started = gzoxv(reader);
            if ((started == true)) {
                mpjoc(reader);
            }
            for (; ; ) {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    if ((localName == "Ids")) {
                        // The Ids children are read through a subtree reader that qrwkp advances.
                        // Each Id child adds the text of the node after its start tag, and mpjoc
                        // runs on the subtree after every node.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                        for (; (qrwkp(subtree) != false); ) {
                            if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((subtree.LocalName == "Id")) {
                                    subtree.Read();
                                    string value = subtree.Value;
                                    values.Add(value);
                                }
                            }
                            mpjoc(subtree);
                        }
                        // A new array replaces any earlier uvekv. <Ids/> with no Id children gives
                        // an empty array, not null, and two Id children with "a" and "b" give
                        // ["a", "b"] in document order.
                        target.uvekv = values.ToArray();
                    }
                    else {
                        if ((localName == "ReturnFullTimeZoneData")) {
                            // ReadContentAsBoolean accepts the xs:boolean forms "true", "false",
                            // "1" and "0". jibwt is set to true every time oyvje is assigned here.
                            target.oyvje = reader.ReadContentAsBoolean();
                            target.jibwt = true;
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
