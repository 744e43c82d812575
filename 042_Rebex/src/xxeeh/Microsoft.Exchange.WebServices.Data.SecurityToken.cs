/*
 * Reads a token element into a yfvmg by copying the text of four children. Id goes into zsnqv,
 * TokenType into kabvq after conversion by wgneg.kdetk, TokenValue into gweci and TTL into tansa.
 * Each child is read only when the element is not empty, so a self-closing child leaves its field
 * untouched. The static factory reuses the instance ishkr returns for a name, or creates and
 * registers one.
 */
namespace xxeeh {
    
    
    internal class phtix : qcrqy<yfvmg> {
        
        public static phtix cbyji(string elementName) {
            phtix cached = ishkr.iscur<phtix>(elementName);
            if ((cached == null)) {
                phtix created = new phtix(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public phtix(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, yfvmg result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    if ((name == "Id")) {
                        // Read steps from the start tag onto its content, and Value is taken from
                        // that node. Id's text is therefore stored as given, with no trimming or
                        // conversion.
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string value = reader.Value;
                            result.zsnqv = value;
                        }
                    }
                    else {
                        if ((name == "TokenType")) {
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                string value = reader.Value;
                                // TokenType is the only field converted rather than stored as
                                // text. The result of kdetk is assigned directly, so if kdetk
                                // throws for a value, the parse stops there.
                                result.kabvq = wgneg.kdetk(value);
                            }
                        }
                        else {
                            if ((name == "TokenValue")) {
                                if ((reader.IsEmptyElement == false)) {
                                    reader.Read();
                                    string value = reader.Value;
                                    result.gweci = value;
                                }
                            }
                            else {
                                if ((name == "TTL")) {
                                    if ((reader.IsEmptyElement == false)) {
                                        reader.Read();
                                        string value = reader.Value;
                                        // TTL stays a string; no numeric or time parsing is done
                                        // here.
                                        result.tansa = value;
                                    }
                                }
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
