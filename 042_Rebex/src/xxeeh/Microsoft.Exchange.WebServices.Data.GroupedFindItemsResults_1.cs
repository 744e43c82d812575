/*
 * Reads a root folder element into a ybwsh. A Groups child is parsed by mqsjk and an Items child
 * by rslfv. Five paging values are read, each with a flag beside it that records it was present.
 * Serializers for the nested elements are fetched from their static factories each time a matching
 * element is seen; the fields only keep the last ones used.
 */
namespace xxeeh {
    
    
    internal class mpkrv : qcrqy<ybwsh> {
        
        private mqsjk groupsSerializer;
        
        private rslfv itemsSerializer;
        
        /// <summary>
        /// Returns the instance ishkr.iscur yields for the name. Only when that is null is a new
        /// instance created and registered through ishkr.tznpd.
        /// </summary>
        public static mpkrv qihvx(string elementName) {
            mpkrv cached = ishkr.iscur<mpkrv>(elementName);
            if ((cached == null)) {
                mpkrv created = new mpkrv(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public mpkrv(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, ybwsh result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    if ((name == "Groups")) {
                        this.groupsSerializer = mqsjk.ldgwq("Groups");
                        // Groups and Items both store into ofkxu, so a result holds one or the
                        // other. If both appear, the one later in the document wins.
                        result.ofkxu = this.groupsSerializer.psqsz(reader.ReadSubtree());
                        this.jkkwj(reader, "Groups");
                    }
                    else {
                        if ((name == "Items")) {
                            this.itemsSerializer = rslfv.fulys("Items");
                            result.ofkxu = this.itemsSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Items");
                        }
                        else {
                            if ((name == "IndexedPagingOffset")) {
                                // Read with ReadContentAsInt from the current node, which fits
                                // attribute nodes. Each flag is set after its read, so a malformed
                                // number throws before aziyw is touched. For example,
                                // IndexedPagingOffset="50" gives pnppj 50 and aziyw true.
                                result.pnppj = reader.ReadContentAsInt();
                                result.aziyw = true;
                            }
                            else {
                                if ((name == "NumeratorOffset")) {
                                    result.xwrdt = reader.ReadContentAsInt();
                                    result.snykq = true;
                                }
                                else {
                                    if ((name == "AbsoluteDenominator")) {
                                        result.rvccg = reader.ReadContentAsInt();
                                        result.djmnv = true;
                                    }
                                    else {
                                        if ((name == "IncludesLastItemInRange")) {
                                            // ReadContentAsBoolean accepts true, false, 1 and 0.
                                            result.ztgwf = reader.ReadContentAsBoolean();
                                            result.wgznn = true;
                                        }
                                        else {
                                            if ((name == "TotalItemsInView")) {
                                                // A paging name that never appears leaves both its
                                                // value and its flag as they were in the result
                                                // passed in.
                                                result.bsxmt = reader.ReadContentAsInt();
                                                result.bpxpt = true;
                                            }
                                        }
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
