/*
 * Reads an element that tests a field against a bitmask into a thoss. One field reference goes to
 * evtzw and a Bitmask child goes to iixkl. pnnag chooses the reader for each child by local name,
 * fetches it from that class's factory when the child is met, and gives it the child's subtree.
 * The three field-reference kinds share evtzw, so only the last one read remains. Other elements
 * and attributes pass to a qcdnb reader that leaves target unchanged.
 */
namespace rtuin {
    internal class mqvzk : global::rtuin.dlzjm<global::rtuin.thoss> {
        // fields
        private global::rtuin.qcdnb searchExpressionReader = null;
        private global::rtuin.sfnzw indexedFieldUriReader = null;
        private global::rtuin.nchzf extendedFieldUriReader = null;
        private global::rtuin.yhupq fieldUriReader = null;
        private global::rtuin.ceudq bitmaskReader = null;

        // static methods

        public static new global::rtuin.mqvzk tddnc(
                    System.String elementName
            )
        {
            // Returns what tjugs.dcvcu finds for the name. A new reader is created and handed to
            // tjugs.bxkbt only when that lookup gives null.
            global::rtuin.mqvzk result = global::rtuin.tjugs.dcvcu<global::rtuin.mqvzk>(elementName);
            if (result == null) {
                result = new global::rtuin.mqvzk(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public mqvzk(System.String elementName)
        :
            base(elementName)
        {
            // Only the fallback reader is fetched at construction. The other readers are looked up
            // by element name as each child is met.
            this.searchExpressionReader = global::rtuin.qcdnb.btcpn(null);
        }

        // methods

        public override void pnnag(
                    System.Xml.XmlReader reader,
                    global::rtuin.thoss target
            )
        {
            if (lbfyj(reader))
                kauyc(reader);
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element ||
                    reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IndexedFieldURI":
                            // element declaration 'IndexedFieldURI'
                            this.indexedFieldUriReader = global::rtuin.sfnzw.ollir("IndexedFieldURI");
                            // ReadSubtree limits the nested reader to this child and its
                            // descendants. The value replaces any field reference read earlier.
                            target.evtzw = this.indexedFieldUriReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IndexedFieldURI");
                            break;
                        case "ExtendedFieldURI":
                            // element declaration 'ExtendedFieldURI'
                            this.extendedFieldUriReader = global::rtuin.nchzf.hdegz("ExtendedFieldURI");
                            target.evtzw = this.extendedFieldUriReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ExtendedFieldURI");
                            break;
                        case "FieldURI":
                            // element declaration 'FieldURI'
                            this.fieldUriReader = global::rtuin.yhupq.qwtph("FieldURI");
                            target.evtzw = this.fieldUriReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "FieldURI");
                            break;
                        case "Bitmask":
                            // element declaration 'Bitmask'
                            this.bitmaskReader = global::rtuin.ceudq.nvucg("Bitmask");
                            // The Bitmask child is read by ceudq, which keeps only the text of its
                            // Value node, so no numeric parsing of the mask happens in this file.
                            target.iixkl = this.bitmaskReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Bitmask");
                            break;
                        default:
                            // Unmatched names, attributes included, go with target to the qcdnb
                            // reader, which only steps through them.
                            this.searchExpressionReader.wtjua(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
