/*
 * Collects the child conditions of a logical group into the izckn array of an iuvke. ihvno copies
 * any array already in izckn into a working list, appends one parsed expression for each
 * recognised child element in document order, and writes the list back as a new array only after
 * the reading loop ends. Each child is read by the reader its class's factory returns for the
 * element name, over a ReadSubtree view of that child, so nested groups recurse through the same
 * set of readers. Unmatched nodes go to a qcdnb reader that stores nothing.
 */
using System.Collections.Generic;

namespace rtuin {
    /// <summary>
    /// Derives from jwizo rather than the generic base and exposes ihvno instead of an override, so
    /// callers such as skrmm call it by name and pass their own target.
    /// </summary>
    internal class itvux : global::rtuin.jwizo {
        // fields
        private global::rtuin.qcdnb searchExpressionReader = null;
        private global::rtuin.ayzbi containsReader = null;
        private global::rtuin.ezefd isEqualToReader = null;
        private global::rtuin.xczbv isGreaterThanOrEqualToReader = null;
        private global::rtuin.frzzd isLessThanReader = null;
        private global::rtuin.ipgvm isLessThanOrEqualToReader = null;
        private global::rtuin.psohj isNotEqualToReader = null;
        private global::rtuin.hneal notReader = null;
        private global::rtuin.lducm orReader = null;
        private global::rtuin.qcdnb abstractExpressionReader = null;
        private global::rtuin.kzqef isGreaterThanReader = null;
        private global::rtuin.mqvzk excludesReader = null;
        private global::rtuin.skrmm andReader = null;
        private global::rtuin.ozghp existsReader = null;

        // static methods

        public static new global::rtuin.itvux qtnlp(
                    System.String elementName
            )
        {
            // Returns what tjugs.dcvcu finds for the name. A new reader is built and registered
            // only when that lookup gives null, and registration happens after the constructor
            // returns.
            global::rtuin.itvux result = global::rtuin.tjugs.dcvcu<global::rtuin.itvux>(elementName);
            if (result == null) {
                result = new global::rtuin.itvux(elementName);
                global::rtuin.tjugs.bxkbt(result);
            }
            return result;
        }

        // constructors

        public itvux(System.String elementName)
        :
            base(elementName)
        {
            // Only the fallback reader is fetched here. skrmm's constructor calls qtnlp, so
            // fetching an And reader from this constructor would cycle back through skrmm's
            // constructor before either reader is registered.
            this.searchExpressionReader = global::rtuin.qcdnb.btcpn(null);
        }

        // methods

        public void ihvno(
                    System.Xml.XmlReader reader,
                    global::rtuin.iuvke target
            )
        {
            if (lbfyj(reader))
                kauyc(reader);
            // Starting from a copy keeps existing entries at the front. For example, one existing
            // entry followed by Contains and Exists children gives three entries: existing,
            // Contains, Exists. A null izckn starts the list empty.
            System.Collections.Generic.List<global::rtuin.unvlm> expressions = 
                    (target.izckn == null) 
            ?
                new System.Collections.Generic.List<global::rtuin.unvlm>()
            :
                new System.Collections.Generic.List<global::rtuin.unvlm>(target.izckn)
            ;
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element ||
                    reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // Matching uses LocalName only, so namespace prefixes do not affect which case
                    // runs.
                    switch (reader.LocalName)
                    {
                        // A SearchExpression node adds nothing to the list and is not delegated.
                        case "SearchExpression":
                            break;
                        case "Contains":
                            // element declaration 'Contains'
                            this.containsReader = global::rtuin.ayzbi.phoub("Contains");
                            // Each recognised child appends exactly one entry, so repeated
                            // children of the same kind are all kept. The single-expression
                            // readers instead overwrite one field.
                            expressions.Add(this.containsReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "Contains");
                            break;
                        case "IsEqualTo":
                            // element declaration 'IsEqualTo'
                            this.isEqualToReader = global::rtuin.ezefd.kmogp("IsEqualTo");
                            expressions.Add(this.isEqualToReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "IsEqualTo");
                            break;
                        case "IsGreaterThanOrEqualTo":
                            // element declaration 'IsGreaterThanOrEqualTo'
                            this.isGreaterThanOrEqualToReader = global::rtuin.xczbv.ckcpq("IsGreaterThanOrEqualTo");
                            expressions.Add(this.isGreaterThanOrEqualToReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "IsGreaterThanOrEqualTo");
                            break;
                        case "IsLessThan":
                            // element declaration 'IsLessThan'
                            this.isLessThanReader = global::rtuin.frzzd.xlojd("IsLessThan");
                            expressions.Add(this.isLessThanReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "IsLessThan");
                            break;
                        case "IsLessThanOrEqualTo":
                            // element declaration 'IsLessThanOrEqualTo'
                            this.isLessThanOrEqualToReader = global::rtuin.ipgvm.qqhzt("IsLessThanOrEqualTo");
                            expressions.Add(this.isLessThanOrEqualToReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "IsLessThanOrEqualTo");
                            break;
                        case "IsNotEqualTo":
                            // element declaration 'IsNotEqualTo'
                            this.isNotEqualToReader = global::rtuin.psohj.zyehz("IsNotEqualTo");
                            expressions.Add(this.isNotEqualToReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "IsNotEqualTo");
                            break;
                        case "Not":
                            // element declaration 'Not'
                            this.notReader = global::rtuin.hneal.hmcmt("Not");
                            // Not is read by hneal, which holds one inner expression and can
                            // itself reach this list reader through a nested And.
                            expressions.Add(this.notReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "Not");
                            break;
                        case "Or":
                            // element declaration 'Or'
                            this.orReader = global::rtuin.lducm.vrcks("Or");
                            expressions.Add(this.orReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "Or");
                            break;
                        case "IsGreaterThan":
                            // element declaration 'IsGreaterThan'
                            this.isGreaterThanReader = global::rtuin.kzqef.fjrph("IsGreaterThan");
                            expressions.Add(this.isGreaterThanReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "IsGreaterThan");
                            break;
                        case "Excludes":
                            // element declaration 'Excludes'
                            this.excludesReader = global::rtuin.mqvzk.tddnc("Excludes");
                            expressions.Add(this.excludesReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "Excludes");
                            break;
                        case "And":
                            // element declaration 'And'
                            this.andReader = global::rtuin.skrmm.ruygv("And");
                            // And is read by skrmm, which comes back into an itvux, so a group
                            // nested inside a group becomes a single entry here.
                            expressions.Add(this.andReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "And");
                            break;
                        case "Exists":
                            // element declaration 'Exists'
                            this.existsReader = global::rtuin.ozghp.iblrv("Exists");
                            expressions.Add(this.existsReader.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "Exists");
                            break;
                        default:
                            // Other names go to the qcdnb reader together with target, and nothing
                            // is added to the list for them.
                            this.searchExpressionReader.wtjua(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
            // izckn is assigned only here, so if reading throws part-way it keeps its earlier
            // value. A run with no recognised children still writes an array, and that array is
            // empty when izckn started out null.
            target.izckn = expressions.ToArray();
        }
    }
}
