/*
 * Fills a jpvxx from one XML element whose children and attributes describe a containment test: a
 * field reference, a constant and two containment options. The factory phoub supplies readers by
 * element name through tjugs. pnnag walks the nodes and picks a branch by local name alone, so a
 * namespace prefix never changes which branch runs. Field and constant children are read by their
 * own factory-supplied readers over ReadSubtree, attributes are parsed in place, and any other
 * name goes to a qcdnb reader that never touches target.
 */
namespace rtuin {
    internal class ayzbi : global::rtuin.dlzjm<global::rtuin.jpvxx> {
        // fields
        private global::rtuin.qcdnb searchExpressionReader = null;
        private global::rtuin.yhupq fieldUriReader = null;
        private global::rtuin.nchzf extendedFieldUriReader = null;
        private global::rtuin.sfnzw indexedFieldUriReader = null;
        private global::rtuin.pwboo constantReader = null;

        // static methods

        public static new global::rtuin.ayzbi phoub(
                    System.String elementName
            )
        {
            // Returns whatever tjugs.dcvcu yields for this name. A new reader is built, and handed
            // to tjugs.bxkbt after its constructor has run, only when that lookup gives null.
            global::rtuin.ayzbi result = global::rtuin.tjugs.dcvcu<global::rtuin.ayzbi>(elementName);
            if (result == null) {
                result = new global::rtuin.ayzbi(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public ayzbi(System.String elementName)
        :
            base(elementName)
        {
            this.searchExpressionReader = global::rtuin.qcdnb.btcpn(null);
        }

        // methods

        public override void pnnag(
                    System.Xml.XmlReader reader,
                    global::rtuin.jpvxx target
            )
        {
            if (lbfyj(reader))
                kauyc(reader);
            // The do loop examines the node that is current on entry before xjgse is consulted for
            // the first time.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element ||
                    reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // FieldURI, ExtendedFieldURI and IndexedFieldURI all write rjxqs, so when
                        // several appear only the one read last is kept.
                        case "FieldURI":
                            // element declaration 'FieldURI'
                            this.fieldUriReader = global::rtuin.yhupq.qwtph("FieldURI");
                            // ReadSubtree confines the nested reader to this element and its
                            // descendants, so it cannot read past the closing tag.
                            target.rjxqs = this.fieldUriReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "FieldURI");
                            break;
                        case "ExtendedFieldURI":
                            // element declaration 'ExtendedFieldURI'
                            this.extendedFieldUriReader = global::rtuin.nchzf.hdegz("ExtendedFieldURI");
                            target.rjxqs = this.extendedFieldUriReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ExtendedFieldURI");
                            break;
                        case "IndexedFieldURI":
                            // element declaration 'IndexedFieldURI'
                            this.indexedFieldUriReader = global::rtuin.sfnzw.ollir("IndexedFieldURI");
                            target.rjxqs = this.indexedFieldUriReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IndexedFieldURI");
                            break;
                        case "Constant":
                            // element declaration 'Constant'
                            this.constantReader = global::rtuin.pwboo.zwnbh("Constant");
                            // The constant goes to its own field, flueq, so it never overwrites
                            // the field reference in rjxqs whatever order the children come in.
                            target.flueq = this.constantReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Constant");
                            break;
                        case "ContainmentMode":
                            // attribute declaration 'ContainmentMode'
                            {
                                // On an attribute node ReadContentAsString returns the attribute's
                                // value, and udjnn.cdzra turns that text into the stored mode.
                                System.String mode = reader.ReadContentAsString();
                                target.cuzkj = global::rtuin.udjnn.cdzra(mode);
                                // tdsml is set only here, so it is true exactly when a
                                // ContainmentMode node was read. kbrpd below does the same for
                                // ContainmentComparison.
                                target.tdsml = true;
                            }
                            break;
                        case "ContainmentComparison":
                            // attribute declaration 'ContainmentComparison'
                            {
                                System.String comparison = reader.ReadContentAsString();
                                target.kdqse = global::rtuin.pknjf.kgced(comparison);
                                target.kbrpd = true;
                            }
                            break;
                        default:
                            // Every unmatched element or attribute, unknown names included, is
                            // passed with target to the qcdnb reader, which only steps through
                            // nodes.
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
