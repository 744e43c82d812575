/*
 * Reads one wrapped search expression into the fqdag field of a tzxkg. This is the form other
 * readers fetch under the name Not. pnnag sends each child element, chosen by local name, to the
 * reader for that comparison or logical operator, fetching it from its class's factory at that
 * moment, and gives it the child's subtree through wfwje. Every case writes fqdag, so a second
 * child expression replaces the first. Nesting is recursive: a Not child is read by another hneal,
 * and an And child goes through skrmm and itvux, which can reach hneal again.
 */
namespace rtuin {
    internal class hneal : global::rtuin.dlzjm<global::rtuin.tzxkg> {
        // fields
        private global::rtuin.qcdnb searchExpressionReader = null;
        private global::rtuin.ipgvm isLessThanOrEqualToReader = null;
        private global::rtuin.xczbv isGreaterThanOrEqualToReader = null;
        private global::rtuin.skrmm andReader = null;
        private global::rtuin.ayzbi containsReader = null;
        private global::rtuin.mqvzk excludesReader = null;
        private global::rtuin.ozghp existsReader = null;
        private global::rtuin.ezefd isEqualToReader = null;
        private global::rtuin.kzqef isGreaterThanReader = null;
        private global::rtuin.lducm orReader = null;
        private global::rtuin.frzzd isLessThanReader = null;
        private global::rtuin.qcdnb abstractExpressionReader = null;
        private global::rtuin.hneal notReader = null;
        private global::rtuin.psohj isNotEqualToReader = null;

        // static methods

        public static new global::rtuin.hneal hmcmt(
                    System.String elementName
            )
        {
            // A new hneal is registered with tjugs.bxkbt only after its constructor has returned.
            // Until then, tjugs.dcvcu has nothing to find for this name.
            global::rtuin.hneal result = global::rtuin.tjugs.dcvcu<global::rtuin.hneal>(elementName);
            if (result == null) {
                result = new global::rtuin.hneal(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public hneal(System.String elementName)
        :
            base(elementName)
        {
            // Only the fallback reader is fetched here. Child readers are fetched inside pnnag
            // because a Not reader requested from this constructor would call hmcmt again before
            // anything is registered, and that would recurse without end.
            this.searchExpressionReader = global::rtuin.qcdnb.btcpn(null);
        }

        // methods

        public override void pnnag(
                    System.Xml.XmlReader reader,
                    global::rtuin.tzxkg target
            )
        {
            if (lbfyj(reader))
                kauyc(reader);
            // The do loop examines the node that is current on entry before xjgse is first
            // consulted.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element ||
                    reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // Matching uses LocalName only, so the same name in any namespace takes the
                    // same branch.
                    switch (reader.LocalName)
                    {
                        // A node named SearchExpression is neither stored nor delegated. Only the
                        // helper calls after the switch act on it.
                        case "SearchExpression":
                            break;
                        case "IsLessThanOrEqualTo":
                            // element declaration 'IsLessThanOrEqualTo'
                            this.isLessThanOrEqualToReader = global::rtuin.ipgvm.qqhzt("IsLessThanOrEqualTo");
                            // ReadSubtree confines the nested reader to this child and its
                            // descendants. The result replaces whatever fqdag held before.
                            target.fqdag = this.isLessThanOrEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsLessThanOrEqualTo");
                            break;
                        case "IsGreaterThanOrEqualTo":
                            // element declaration 'IsGreaterThanOrEqualTo'
                            this.isGreaterThanOrEqualToReader = global::rtuin.xczbv.ckcpq("IsGreaterThanOrEqualTo");
                            target.fqdag = this.isGreaterThanOrEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsGreaterThanOrEqualTo");
                            break;
                        case "And":
                            // element declaration 'And'
                            this.andReader = global::rtuin.skrmm.ruygv("And");
                            // And is read by skrmm, which passes its nodes to itvux, so several
                            // inner conditions are gathered under this one child.
                            target.fqdag = this.andReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "And");
                            break;
                        case "Contains":
                            // element declaration 'Contains'
                            this.containsReader = global::rtuin.ayzbi.phoub("Contains");
                            // Contains is read by ayzbi, which stores a field reference, a
                            // constant and the two containment options.
                            target.fqdag = this.containsReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Contains");
                            break;
                        case "Excludes":
                            // element declaration 'Excludes'
                            this.excludesReader = global::rtuin.mqvzk.tddnc("Excludes");
                            target.fqdag = this.excludesReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Excludes");
                            break;
                        case "Exists":
                            // element declaration 'Exists'
                            this.existsReader = global::rtuin.ozghp.iblrv("Exists");
                            target.fqdag = this.existsReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Exists");
                            break;
                        case "IsEqualTo":
                            // element declaration 'IsEqualTo'
                            this.isEqualToReader = global::rtuin.ezefd.kmogp("IsEqualTo");
                            target.fqdag = this.isEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsEqualTo");
                            break;
                        case "IsGreaterThan":
                            // element declaration 'IsGreaterThan'
                            this.isGreaterThanReader = global::rtuin.kzqef.fjrph("IsGreaterThan");
                            target.fqdag = this.isGreaterThanReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsGreaterThan");
                            break;
                        case "Or":
                            // element declaration 'Or'
                            this.orReader = global::rtuin.lducm.vrcks("Or");
                            target.fqdag = this.orReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Or");
                            break;
                        case "IsLessThan":
                            // element declaration 'IsLessThan'
                            this.isLessThanReader = global::rtuin.frzzd.xlojd("IsLessThan");
                            target.fqdag = this.isLessThanReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsLessThan");
                            break;
                        case "Not":
                            // element declaration 'Not'
                            this.notReader = global::rtuin.hneal.hmcmt("Not");
                            target.fqdag = this.notReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Not");
                            break;
                        case "IsNotEqualTo":
                            // element declaration 'IsNotEqualTo'
                            this.isNotEqualToReader = global::rtuin.psohj.zyehz("IsNotEqualTo");
                            target.fqdag = this.isNotEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsNotEqualTo");
                            break;
                        default:
                            // Names not matched above, attributes included, are passed with target
                            // to the qcdnb reader, which steps over them without storing anything.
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
