/*
 * Reads the one condition held by an element into the swify field of a ychqi. pnnag chooses one of
 * twelve expression readers by the child's local name, fetches it from its class's factory at that
 * moment, and gives it the child's subtree. Whichever expression is read last stays in swify.
 * Unlike hneal, this reader has no fallback reader and no SearchExpression case, so nodes with
 * other names get no call beyond the loop helpers.
 */
namespace rtuin {
    internal class mrvsq : global::rtuin.dlzjm<global::rtuin.ychqi> {
        // fields
        private global::rtuin.qcdnb searchExpressionReader = null;
        private global::rtuin.lducm orReader = null;
        private global::rtuin.skrmm andReader = null;
        private global::rtuin.ayzbi containsReader = null;
        private global::rtuin.mqvzk excludesReader = null;
        private global::rtuin.ozghp existsReader = null;
        private global::rtuin.ezefd isEqualToReader = null;
        private global::rtuin.kzqef isGreaterThanReader = null;
        private global::rtuin.xczbv isGreaterThanOrEqualToReader = null;
        private global::rtuin.frzzd isLessThanReader = null;
        private global::rtuin.ipgvm isLessThanOrEqualToReader = null;
        private global::rtuin.psohj isNotEqualToReader = null;
        private global::rtuin.hneal notReader = null;

        // static methods

        public static new global::rtuin.mrvsq bpghf(
                    System.String elementName
            )
        {
            // Returns what tjugs.dcvcu finds for the name. A new reader is built and registered
            // only when that lookup gives null, and registration happens after the constructor
            // returns.
            global::rtuin.mrvsq result = global::rtuin.tjugs.dcvcu<global::rtuin.mrvsq>(elementName);
            if (result == null) {
                result = new global::rtuin.mrvsq(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public mrvsq(System.String elementName)
        :
            base(elementName)
        {
        }

        // methods

        public override void pnnag(
                    System.Xml.XmlReader reader,
                    global::rtuin.ychqi target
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
                    // Matching uses only LocalName, so a child takes the same branch whatever its
                    // namespace or prefix.
                    switch (reader.LocalName)
                    {
                        // Or is read by lducm. Every case below assigns swify, overwriting any
                        // condition read from an earlier child.
                        case "Or":
                            // element declaration 'Or'
                            orReader = global::rtuin.lducm.vrcks("Or");
                            // ReadSubtree limits the nested reader to this child and its
                            // descendants.
                            target.swify = orReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Or");
                            break;
                        case "And":
                            // element declaration 'And'
                            andReader = global::rtuin.skrmm.ruygv("And");
                            target.swify = andReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "And");
                            break;
                        case "Contains":
                            // element declaration 'Contains'
                            containsReader = global::rtuin.ayzbi.phoub("Contains");
                            target.swify = containsReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Contains");
                            break;
                        case "Excludes":
                            // element declaration 'Excludes'
                            excludesReader = global::rtuin.mqvzk.tddnc("Excludes");
                            target.swify = excludesReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Excludes");
                            break;
                        case "Exists":
                            // element declaration 'Exists'
                            existsReader = global::rtuin.ozghp.iblrv("Exists");
                            target.swify = existsReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Exists");
                            break;
                        case "IsEqualTo":
                            // element declaration 'IsEqualTo'
                            isEqualToReader = global::rtuin.ezefd.kmogp("IsEqualTo");
                            target.swify = isEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsEqualTo");
                            break;
                        case "IsGreaterThan":
                            // element declaration 'IsGreaterThan'
                            isGreaterThanReader = global::rtuin.kzqef.fjrph("IsGreaterThan");
                            target.swify = isGreaterThanReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsGreaterThan");
                            break;
                        case "IsGreaterThanOrEqualTo":
                            // element declaration 'IsGreaterThanOrEqualTo'
                            isGreaterThanOrEqualToReader = global::rtuin.xczbv.ckcpq("IsGreaterThanOrEqualTo");
                            target.swify = isGreaterThanOrEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsGreaterThanOrEqualTo");
                            break;
                        case "IsLessThan":
                            // element declaration 'IsLessThan'
                            isLessThanReader = global::rtuin.frzzd.xlojd("IsLessThan");
                            target.swify = isLessThanReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsLessThan");
                            break;
                        case "IsLessThanOrEqualTo":
                            // element declaration 'IsLessThanOrEqualTo'
                            isLessThanOrEqualToReader = global::rtuin.ipgvm.qqhzt("IsLessThanOrEqualTo");
                            target.swify = isLessThanOrEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsLessThanOrEqualTo");
                            break;
                        case "IsNotEqualTo":
                            // element declaration 'IsNotEqualTo'
                            isNotEqualToReader = global::rtuin.psohj.zyehz("IsNotEqualTo");
                            target.swify = isNotEqualToReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "IsNotEqualTo");
                            break;
                        case "Not":
                            // element declaration 'Not'
                            notReader = global::rtuin.hneal.hmcmt("Not");
                            target.swify = notReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Not");
                            break;
                    }
                }
                // Nodes that match no case still reach this check, so unknown children are only
                // passed through the helpers.
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
