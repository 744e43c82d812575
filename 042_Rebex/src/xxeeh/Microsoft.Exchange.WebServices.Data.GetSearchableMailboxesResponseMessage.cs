/*
 * Reads a response into an rfhcr. A RootFolder child becomes vcwin through the mpkrv serializer.
 * Term entries inside HighlightTerms become an odgcl array in gplfh. Any other element or
 * attribute goes to a brpvm serializer made once in the constructor. Each named child is parsed
 * through a subtree reader and then passed with its name to jkkwj.
 */
namespace xxeeh {
    
    
    internal class wozfs : qcrqy<rfhcr> {
        
        private brpvm baseSerializer;
        
        private mpkrv rootFolderSerializer;
        
        private mtcsx termSerializer;
        
        public static wozfs kzjhe(string elementName) {
            wozfs cached = ishkr.iscur<wozfs>(elementName);
            if ((cached == null)) {
                wozfs created = new wozfs(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public wozfs(string elementName) : 
                base(elementName) {
            // Built once with a null argument and reused for every node this class does not handle
            // itself.
            this.baseSerializer = brpvm.vtrgv(null);
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, rfhcr result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    if ((name == "RootFolder")) {
                        this.rootFolderSerializer = mpkrv.qihvx("RootFolder");
                        result.vcwin = this.rootFolderSerializer.psqsz(reader.ReadSubtree());
                        this.jkkwj(reader, "RootFolder");
                    }
                    else {
                        if ((name == "HighlightTerms")) {
                            // Terms are read from a separate subtree reader over HighlightTerms.
                            // The loop runs while qrwkp returns true for that reader, and mpjoc is
                            // called on it after each node.
                            System.Xml.XmlReader termsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<odgcl> terms = new System.Collections.Generic.List<odgcl>();
                            for (
                            ; this.qrwkp(termsReader); 
                            ) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if ((termsReader.LocalName == "Term")) {
                                        this.termSerializer = mtcsx.hihln("Term");
                                        terms.Add(this.termSerializer.psqsz(termsReader.ReadSubtree()));
                                        this.jkkwj(reader, "Term");
                                    }
                                }
                                this.mpjoc(termsReader);
                            }
                            // Unlike the other collections here, gplfh is replaced rather than
                            // appended to. Each HighlightTerms element yields a fresh array, so a
                            // second one discards the first one's terms. With no Term children,
                            // gplfh becomes an empty array.
                            result.gplfh = terms.ToArray();
                        }
                        else {
                            // Names not handled here are read by brpvm.mtkvd into the same result
                            // object.
                            this.baseSerializer.mtkvd(reader, result);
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
