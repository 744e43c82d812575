/*
 * Reads a result element into a ronrp. Resolution children are collected as yinly values through
 * the zjwut serializer, and five paging values are read, each paired with a flag that records it
 * was present. Resolutions are gathered in a list seeded from any array already in vxgjl and
 * written back when the loop ends. Earlier entries are therefore kept, and new ones are appended
 * in document order.
 */
namespace xxeeh {
    
    
    internal class nbkkr : qcrqy<ronrp> {
        
        private zjwut resolutionSerializer;
        
        public static nbkkr bxjgr(string elementName) {
            nbkkr cached = ishkr.iscur<nbkkr>(elementName);
            if ((cached == null)) {
                nbkkr created = new nbkkr(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public nbkkr(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, ronrp result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            // Seeding from vxgjl makes repeated calls accumulate. With two stored resolutions and
            // three Resolution children read, vxgjl ends with five entries. With none stored and
            // none read, it becomes an empty array rather than null.
            System.Collections.Generic.List<yinly> resolutions;
            if ((result.vxgjl != null)) {
                resolutions = new System.Collections.Generic.List<yinly>(result.vxgjl);
            }
            else {
                resolutions = new System.Collections.Generic.List<yinly>();
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    if ((name == "Resolution")) {
                        this.resolutionSerializer = zjwut.tihgd("Resolution");
                        // Each Resolution is parsed from its own subtree reader and appended, so
                        // list order follows the document.
                        resolutions.Add(this.resolutionSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "Resolution");
                    }
                    else {
                        if ((name == "IndexedPagingOffset")) {
                            // ReadContentAsInt reads the current node's value, which suits an
                            // attribute node. The flag is set only after the read, so a value that
                            // fails to parse throws and leaves fazev as it was. For example,
                            // IndexedPagingOffset="20" sets xyrlk to 20 and fazev to true.
                            result.xyrlk = reader.ReadContentAsInt();
                            result.fazev = true;
                        }
                        else {
                            if ((name == "NumeratorOffset")) {
                                result.mnnph = reader.ReadContentAsInt();
                                result.ysyzq = true;
                            }
                            else {
                                if ((name == "AbsoluteDenominator")) {
                                    result.hqlel = reader.ReadContentAsInt();
                                    result.zdfdr = true;
                                }
                                else {
                                    if ((name == "IncludesLastItemInRange")) {
                                        // Read as an XML boolean, so true, false, 1 and 0 are
                                        // accepted.
                                        result.uqadi = reader.ReadContentAsBoolean();
                                        result.fwwyw = true;
                                    }
                                    else {
                                        if ((name == "TotalItemsInView")) {
                                            result.ucjdv = reader.ReadContentAsInt();
                                            result.qeuzg = true;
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
            // vxgjl is replaced only after the loop. If a child serializer throws partway, vxgjl
            // keeps its earlier contents and the partial list is dropped.
            result.vxgjl = resolutions.ToArray();
        }
    }
}
