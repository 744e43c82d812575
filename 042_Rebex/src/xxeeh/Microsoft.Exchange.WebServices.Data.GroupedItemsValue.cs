/*
 * Reads a term element into an odgcl, copying the text of its Scope child into tbqmg and the text
 * of its Value child into pqomn; other names are ignored. The static factory reuses the instance
 * ishkr returns for a name, or creates and registers one.
 */
namespace xxeeh {
    
    
    internal class mtcsx : qcrqy<odgcl> {
        
        public static mtcsx hihln(string elementName) {
            mtcsx cached = ishkr.iscur<mtcsx>(elementName);
            if ((cached == null)) {
                mtcsx created = new mtcsx(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public mtcsx(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, odgcl result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    if ((name == "Scope")) {
                        // For a non-empty element, Read steps onto its first child node and that
                        // node's Value is stored. An empty element such as <Scope/> has no content
                        // node, so tbqmg keeps its previous value.
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string value = reader.Value;
                            result.tbqmg = value;
                        }
                    }
                    else {
                        if ((name == "Value")) {
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string value = reader.Value;
                                result.pqomn = value;
                            }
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
