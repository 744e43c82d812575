/*
 * Reads one group element into an nyrbw. The text of GroupIndex goes to gwfls, and an Items child
 * is parsed by the rslfv serializer into yyblp; other names are passed over. The static factory
 * reuses or creates and registers the instance for an element name.
 */
namespace xxeeh {
    
    
    internal class hjxev : qcrqy<nyrbw> {
        
        private rslfv itemsSerializer;
        
        public static hjxev jhbdl(string elementName) {
            hjxev cached = ishkr.iscur<hjxev>(elementName);
            if ((cached == null)) {
                hjxev created = new hjxev(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public hjxev(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, nyrbw result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    if ((name == "GroupIndex")) {
                        // Only a non-empty GroupIndex is read. Read moves to the content node,
                        // whose Value is stored, while an empty element leaves gwfls unchanged.
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string value = reader.Value;
                            result.gwfls = value;
                        }
                    }
                    else {
                        if ((name == "Items")) {
                            this.itemsSerializer = rslfv.fulys("Items");
                            // yyblp is assigned, not merged, so if a group held two Items children
                            // only the later one is kept.
                            result.yyblp = this.itemsSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Items");
                        }
                    }
                }
                if (this.nkzhl) {
                    this.mpjoc(reader);
                }
            } while (this.tlkha(reader));
        }
    }
}
