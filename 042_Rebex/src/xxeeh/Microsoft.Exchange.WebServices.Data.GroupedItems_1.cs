/*
 * Reads a Groups element into an xeoxb. Each GroupedItems child is turned into an nyrbw through
 * the hjxev serializer and appended to gyvfm in document order; any other child name is skipped.
 */
namespace xxeeh {
    
    
    internal class mqsjk : qcrqy<xeoxb> {
        
        private hjxev groupedItemsSerializer;
        
        public static mqsjk ldgwq(string elementName) {
            mqsjk cached = ishkr.iscur<mqsjk>(elementName);
            if ((cached == null)) {
                mqsjk created = new mqsjk(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public mqsjk(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, xeoxb result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            // Existing groups in gyvfm are copied first. With 1 stored group and 2 GroupedItems
            // children, gyvfm ends with 3; with neither, it becomes an empty array.
            System.Collections.Generic.List<nyrbw> groups;
            if ((result.gyvfm != null)) {
                groups = new System.Collections.Generic.List<nyrbw>(result.gyvfm);
            }
            else {
                groups = new System.Collections.Generic.List<nyrbw>();
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "GroupedItems")) {
                        this.groupedItemsSerializer = hjxev.jhbdl("GroupedItems");
                        groups.Add(this.groupedItemsSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "GroupedItems");
                    }
                }
                if (this.nkzhl) {
                    this.mpjoc(reader);
                }
            } while (this.tlkha(reader));
            // Written back only after the loop finishes, so a failure partway leaves gyvfm as it
            // was.
            result.gyvfm = groups.ToArray();
        }
    }
}
