/*
 * Reads a response element into a wcimd. A Token child is parsed by the phtix serializer into
 * vzjed. Every other element or attribute is handed to a brpvm serializer built once in the
 * constructor, so this reader adds Token handling on top of the fields that brpvm fills.
 */
namespace xxeeh {
    
    
    internal class yymzq : qcrqy<wcimd> {
        
        private brpvm baseSerializer;
        
        private phtix tokenSerializer;
        
        public static yymzq udnbz(string elementName) {
            yymzq cached = ishkr.iscur<yymzq>(elementName);
            if ((cached == null)) {
                yymzq created = new yymzq(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public yymzq(string elementName) : 
                base(elementName) {
            // Created once per instance, with a null argument, and reused for every non-Token
            // node. The wcimd result is passed to it directly.
            this.baseSerializer = brpvm.vtrgv(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, wcimd result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Token")) {
                        this.tokenSerializer = phtix.cbyji("Token");
                        // The token is parsed from its own subtree reader, and jkkwj is then
                        // called with the name Token.
                        result.vzjed = this.tokenSerializer.psqsz(reader.ReadSubtree());
                        this.jkkwj(reader, "Token");
                    }
                    else {
                        this.baseSerializer.mtkvd(reader, result);
                    }
                }
                if (this.nkzhl) {
                    this.mpjoc(reader);
                }
            } while (this.tlkha(reader));
        }
    }
}
