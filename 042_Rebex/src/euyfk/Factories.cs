/*
 * Defines thirty-three XML element readers that share one shape and differ only in the type
 * argument they give to bggtc and in the target type their eavcx override fills. Each class
 * exposes GetOrCreate, which asks gpsdw.mfxyq for an instance under an element name and, on a null
 * result, builds one and registers it through gpsdw.jzyqb. Each instance keeps an omixn obtained
 * from omixn.fdjxp(null). While reading, it walks the XmlReader with the base-class helpers zlpem,
 * yqqrq, vhmdu and dvrwu, and hands every Element or Attribute node to that omixn together with
 * the same target object.
 */
using euyfk;
namespace euyfk {
    /// <summary>
    /// Reader bound to xypvl targets; the element name given to GetOrCreate or to the constructor
    /// is handed unchanged to the bggtc base.
    /// </summary>
    internal class DelegatingElementReader1 : bggtc<xypvl> {
        private omixn innerReader;
        /// <summary>
        /// Returns a non-null instance on every path: either the one gpsdw.mfxyq finds for
        /// elementName or a newly built one. On a first call for a name where the lookup yields
        /// null, the steps are lookup, construct, register, return; a later call returns whatever
        /// the lookup gives and builds nothing if that is non-null.
        /// </summary>
        public static DelegatingElementReader1 GetOrCreate(string elementName) {
            DelegatingElementReader1 @as = gpsdw.mfxyq<DelegatingElementReader1>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader1(elementName);
                // Registration comes after the constructor finishes, so the instance handed to
                // gpsdw.jzyqb already holds its innerReader.
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader1(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Runs an optional prelude, then a loop that examines the reader's current node on each
        /// pass: Element and Attribute nodes go to innerReader, vhmdu decides whether yqqrq runs
        /// after the node, and dvrwu(reader) decides whether another pass follows.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, xypvl target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // Only these two node kinds are delegated; a Text, Comment, Whitespace or
                // EndElement node falls through to the vhmdu check without reaching innerReader.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader2 : bggtc<oqgwt> {
        /// <summary>
        /// Assigned only in the constructor and never replaced afterwards, so every eavcx call on
        /// one instance goes to the same omixn.
        /// </summary>
        private omixn innerReader;
        public static DelegatingElementReader2 GetOrCreate(string elementName) {
            DelegatingElementReader2 @as = gpsdw.mfxyq<DelegatingElementReader2>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader2(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        /// <summary>
        /// Being public, this constructor can build an instance that is never passed to
        /// gpsdw.jzyqb, because only GetOrCreate makes that call.
        /// </summary>
        public DelegatingElementReader2(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, oqgwt target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            // Because this is a do-while, the body runs before dvrwu is first called: if dvrwu
            // returns false straight away, the current node is still tested once; if it returns
            // true twice and then false, the body runs three times.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Specialised for rywfm targets through the bggtc type argument.
    /// </summary>
    internal class DelegatingElementReader3 : bggtc<rywfm> {
        private omixn innerReader;
        public static DelegatingElementReader3 GetOrCreate(string elementName) {
            // The type argument given to gpsdw.mfxyq is this class itself, alongside elementName,
            // so the result needs no cast.
            DelegatingElementReader3 @as = gpsdw.mfxyq<DelegatingElementReader3>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader3(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader3(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, rywfm target) {
            // The zlpem test and its yqqrq call happen once per eavcx call, before any node is
            // examined; yqqrq can therefore run here and again inside the loop within the same
            // call.
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    // The reader object is shared, so any advance the inner eavcx makes is what
                    // the following vhmdu check and dvrwu test see.
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader4 : bggtc<xictt> {
        private omixn innerReader;
        public static DelegatingElementReader4 GetOrCreate(string elementName) {
            // A null result is the only trigger for construction; any non-null result is returned
            // without further checks.
            DelegatingElementReader4 @as = gpsdw.mfxyq<DelegatingElementReader4>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader4(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader4(string elementName) : base(elementName) {
            // fdjxp is called with a null argument once per constructed instance, so building an
            // instance always costs exactly one fdjxp call.
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, xictt target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                // vhmdu is read on every pass rather than once before the loop, so if its value
                // changes during the inner call, the change applies on that same pass.
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Handles kjvev targets; the target is never replaced inside eavcx, only passed along, so all
    /// delegated nodes in one call receive the same kjvev reference.
    /// </summary>
    internal class DelegatingElementReader5 : bggtc<kjvev> {
        private omixn innerReader;
        public static DelegatingElementReader5 GetOrCreate(string elementName) {
            DelegatingElementReader5 @as = gpsdw.mfxyq<DelegatingElementReader5>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader5(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader5(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Order per pass is fixed: node-type test, optional delegation, optional yqqrq, then
        /// dvrwu. Moving the vhmdu check ahead of the delegation would hand the reader to yqqrq
        /// before innerReader receives it.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, kjvev target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // Attribute is included alongside Element, so a reader positioned on an attribute
                // node, for example after a MoveToAttribute call, is delegated as well.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader6 : bggtc<cdkjh> {
        /// <summary>
        /// Holds the omixn that every delegated node is handed to; the class declares no other
        /// field of its own.
        /// </summary>
        private omixn innerReader;
        public static DelegatingElementReader6 GetOrCreate(string elementName) {
            // The lookup comes before construction, so repeated calls with a name that gpsdw.mfxyq
            // resolves skip both the constructor and its fdjxp call.
            DelegatingElementReader6 @as = gpsdw.mfxyq<DelegatingElementReader6>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader6(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader6(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, cdkjh target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            // Loop exit depends only on dvrwu(reader); node types other than Element and Attribute
            // neither stop the loop nor reach the inner reader.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for ccczq targets, created through GetOrCreate or the public constructor.
    /// </summary>
    internal class DelegatingElementReader7 : bggtc<ccczq> {
        private omixn innerReader;
        public static DelegatingElementReader7 GetOrCreate(string elementName) {
            DelegatingElementReader7 @as = gpsdw.mfxyq<DelegatingElementReader7>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader7(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        /// <summary>
        /// The element name goes to the base before innerReader is set, so the base constructor
        /// runs while innerReader is still null.
        /// </summary>
        public DelegatingElementReader7(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, ccczq target) {
            // When zlpem returns false, the loop starts directly at the reader's current node with
            // no prelude call.
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader8 : bggtc<iasgt> {
        private omixn innerReader;
        public static DelegatingElementReader8 GetOrCreate(string elementName) {
            DelegatingElementReader8 @as = gpsdw.mfxyq<DelegatingElementReader8>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader8(elementName);
                // Only this branch registers; an instance found by the lookup is not passed to
                // gpsdw.jzyqb again, so one GetOrCreate call registers at most one instance.
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader8(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Example: with the reader on an Element and dvrwu returning false after the first pass,
        /// innerReader.eavcx is called exactly once with this target.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, iasgt target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                // Checked after the delegation branch whether or not that branch ran, so yqqrq can
                // run for nodes that were not delegated.
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader9 : bggtc<vxyjz> {
        /// <summary>
        /// Private and set once per instance, so two instances from separate constructor calls each
        /// hold the result of their own fdjxp call.
        /// </summary>
        private omixn innerReader;
        public static DelegatingElementReader9 GetOrCreate(string elementName) {
            DelegatingElementReader9 @as = gpsdw.mfxyq<DelegatingElementReader9>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader9(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader9(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// The reader is used first by zlpem, before any node-type test, and nothing here checks it
        /// for null.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, vxyjz target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // Example: a reader on an XmlDeclaration or ProcessingInstruction node skips
                // delegation for that pass only; the next pass, if dvrwu allows one, tests the new
                // current node.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader10 : bggtc<cjysf> {
        private omixn innerReader;
        /// <summary>
        /// Always returns a DelegatingElementReader10 and never null, because the lookup result is
        /// kept only when non-null and the fallback is a freshly constructed object.
        /// </summary>
        public static DelegatingElementReader10 GetOrCreate(string elementName) {
            DelegatingElementReader10 @as = gpsdw.mfxyq<DelegatingElementReader10>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader10(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader10(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, cjysf target) {
            // Nothing in this method catches exceptions, so a throw from zlpem, yqqrq, innerReader
            // or dvrwu ends the call at that point.
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Specialised for thlbq; apart from that type argument and its own name, its members match
    /// those of the neighbouring readers.
    /// </summary>
    internal class DelegatingElementReader11 : bggtc<thlbq> {
        private omixn innerReader;
        public static DelegatingElementReader11 GetOrCreate(string elementName) {
            DelegatingElementReader11 @as = gpsdw.mfxyq<DelegatingElementReader11>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader11(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader11(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// The prelude check happens once; the per-pass work then repeats, and termination rests
        /// wholly on dvrwu eventually returning false.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, thlbq target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // NodeType is read fresh each pass, so it reflects wherever the previous pass,
                // including the inner reader and yqqrq, left the reader.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader12 : bggtc<opwql> {
        private omixn innerReader;
        public static DelegatingElementReader12 GetOrCreate(string elementName) {
            // This method adds no check of its own on elementName, so a null or empty name goes
            // straight to gpsdw.mfxyq.
            DelegatingElementReader12 @as = gpsdw.mfxyq<DelegatingElementReader12>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader12(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        /// <summary>
        /// The name goes unchanged to the base constructor; this class never stores it itself.
        /// </summary>
        public DelegatingElementReader12(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, opwql target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // The comparison is by exact enum value, so no other XmlNodeType counts, including
                // the EndElement of the same element.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader13 : bggtc<fhkcw> {
        private omixn innerReader;
        public static DelegatingElementReader13 GetOrCreate(string elementName) {
            DelegatingElementReader13 @as = gpsdw.mfxyq<DelegatingElementReader13>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader13(elementName);
                // The new instance is registered before being returned, so the caller receives the
                // same object gpsdw.jzyqb was given.
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader13(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Example over three passes whose nodes are Element, then Text, then Attribute: two
        /// innerReader.eavcx calls with the same fhkcw target, while vhmdu is consulted three
        /// times.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, fhkcw target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for spwhd targets.
    /// </summary>
    internal class DelegatingElementReader14 : bggtc<spwhd> {
        private omixn innerReader;
        public static DelegatingElementReader14 GetOrCreate(string elementName) {
            DelegatingElementReader14 @as = gpsdw.mfxyq<DelegatingElementReader14>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader14(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader14(string elementName) : base(elementName) {
            // The omixn is created eagerly here rather than on first read, so its fdjxp call
            // happens even if eavcx is never invoked.
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, spwhd target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                // yqqrq receives only the reader, not the target, so through its arguments it
                // cannot reach the spwhd object.
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader15 : bggtc<cucxo> {
        /// <summary>
        /// The only consumer of this field is the delegation call in eavcx.
        /// </summary>
        private omixn innerReader;
        public static DelegatingElementReader15 GetOrCreate(string elementName) {
            // Calling this twice with one name, when the second lookup finds the first call's
            // registration, constructs one instance and makes one fdjxp call in total.
            DelegatingElementReader15 @as = gpsdw.mfxyq<DelegatingElementReader15>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader15(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader15(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, cucxo target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            // At least one pass always runs, so the node the reader is on when the loop begins,
            // after any prelude yqqrq, is always tested.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for vhvrr targets, with GetOrCreate as its only registering entry point.
    /// </summary>
    internal class DelegatingElementReader16 : bggtc<vhvrr> {
        private omixn innerReader;
        public static DelegatingElementReader16 GetOrCreate(string elementName) {
            DelegatingElementReader16 @as = gpsdw.mfxyq<DelegatingElementReader16>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader16(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader16(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Neither the reader nor the target is stored in a field; both are used only for this
        /// call, so one instance can serve successive eavcx calls with different targets.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, vhvrr target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader17 : bggtc<trjsh> {
        private omixn innerReader;
        public static DelegatingElementReader17 GetOrCreate(string elementName) {
            DelegatingElementReader17 @as = gpsdw.mfxyq<DelegatingElementReader17>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader17(elementName);
                // jzyqb receives only the instance, not elementName.
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader17(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// The number of delegations equals the number of passes whose current node is an Element
        /// or Attribute; with dvrwu stopping after one pass on an Element, it is one.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, trjsh target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader18 : bggtc<tbtnf> {
        /// <summary>
        /// Declared without an initializer, so its value is null until the constructor body assigns
        /// it.
        /// </summary>
        private omixn innerReader;
        public static DelegatingElementReader18 GetOrCreate(string elementName) {
            DelegatingElementReader18 @as = gpsdw.mfxyq<DelegatingElementReader18>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader18(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader18(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// The prelude and the loop share yqqrq; if zlpem is true and vhmdu stays true for two
        /// passes, yqqrq runs three times in one call.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, tbtnf target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for ooefe targets.
    /// </summary>
    internal class DelegatingElementReader19 : bggtc<ooefe> {
        private omixn innerReader;
        public static DelegatingElementReader19 GetOrCreate(string elementName) {
            // Returns the lookup result directly when present; construction, and the fdjxp call it
            // makes, happen only on a null lookup.
            DelegatingElementReader19 @as = gpsdw.mfxyq<DelegatingElementReader19>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader19(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader19(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, ooefe target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // The test does not involve the element name this reader was created with, so any
                // Element or Attribute is delegated regardless of its name.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader20 : bggtc<duiem> {
        private omixn innerReader;
        public static DelegatingElementReader20 GetOrCreate(string elementName) {
            DelegatingElementReader20 @as = gpsdw.mfxyq<DelegatingElementReader20>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader20(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        /// <summary>
        /// No validation of elementName happens here; whatever the base constructor accepts is
        /// accepted.
        /// </summary>
        public DelegatingElementReader20(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Flow for duiem targets: a prelude yqqrq when zlpem allows it, then passes of test,
        /// delegate and optional yqqrq until dvrwu returns false.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, duiem target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            // The loop keeps no counter or limit of its own.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for xowrh targets.
    /// </summary>
    internal class DelegatingElementReader21 : bggtc<xowrh> {
        private omixn innerReader;
        public static DelegatingElementReader21 GetOrCreate(string elementName) {
            DelegatingElementReader21 @as = gpsdw.mfxyq<DelegatingElementReader21>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader21(elementName);
                // Reached only when gpsdw.mfxyq returned null for this name and type argument.
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader21(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, xowrh target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // The node is tested before delegation, so this method never calls innerReader on
                // a node that is neither an Element nor an Attribute.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader22 : bggtc<kptdp> {
        /// <summary>
        /// One omixn per instance, shared by every eavcx call and every pass within a call.
        /// </summary>
        private omixn innerReader;
        public static DelegatingElementReader22 GetOrCreate(string elementName) {
            DelegatingElementReader22 @as = gpsdw.mfxyq<DelegatingElementReader22>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader22(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader22(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// A call that starts with zlpem false, vhmdu false and dvrwu false makes at most one
        /// delegation and no yqqrq call.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, kptdp target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader23 : bggtc<ylyoh> {
        private omixn innerReader;
        public static DelegatingElementReader23 GetOrCreate(string elementName) {
            DelegatingElementReader23 @as = gpsdw.mfxyq<DelegatingElementReader23>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader23(elementName);
                gpsdw.jzyqb(@as);
            }
            // The returned object is the reference stored in @as, whichever branch set it.
            return @as;
        }
        public DelegatingElementReader23(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// The target's type is fixed by the bggtc type argument, so this override only accepts
        /// ylyoh targets.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, ylyoh target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                // This check sits inside the loop, so it runs once per pass, after that pass's
                // optional delegation.
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for waqvm targets.
    /// </summary>
    internal class DelegatingElementReader24 : bggtc<waqvm> {
        private omixn innerReader;
        public static DelegatingElementReader24 GetOrCreate(string elementName) {
            DelegatingElementReader24 @as = gpsdw.mfxyq<DelegatingElementReader24>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader24(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader24(string elementName) : base(elementName) {
            // The argument is the null literal, so neither elementName nor anything about waqvm
            // reaches fdjxp.
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, waqvm target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // Example: on an Attribute node the inner reader is called; on the EndElement node
                // reached on a later pass, it is not.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader25 : bggtc<iklas> {
        private omixn innerReader;
        public static DelegatingElementReader25 GetOrCreate(string elementName) {
            DelegatingElementReader25 @as = gpsdw.mfxyq<DelegatingElementReader25>(elementName);
            // The null test is the only branch in this method; there is no second lookup after
            // registering.
            if (@as == null) {
                @as = new DelegatingElementReader25(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader25(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// All iteration control goes through base members: zlpem and yqqrq before the loop, vhmdu
        /// and yqqrq inside it, and dvrwu at the end of each pass.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, iklas target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for dgvey targets.
    /// </summary>
    internal class DelegatingElementReader26 : bggtc<dgvey> {
        private omixn innerReader;
        public static DelegatingElementReader26 GetOrCreate(string elementName) {
            DelegatingElementReader26 @as = gpsdw.mfxyq<DelegatingElementReader26>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader26(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader26(string elementName) : base(elementName) {
            // Runs after the base constructor, which receives elementName first.
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, dgvey target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                // When vhmdu is false on a pass, the only calls that receive the reader on that
                // pass are innerReader.eavcx and dvrwu.
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader27 : bggtc<cutun> {
        private omixn innerReader;
        public static DelegatingElementReader27 GetOrCreate(string elementName) {
            // Passes the class itself as the type argument to gpsdw.mfxyq, so the result is
            // already typed and needs no cast here.
            DelegatingElementReader27 @as = gpsdw.mfxyq<DelegatingElementReader27>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader27(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader27(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Reader and target are passed straight through; this method neither builds nor changes a
        /// cutun itself.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, cutun target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for zvqkc targets.
    /// </summary>
    internal class DelegatingElementReader28 : bggtc<zvqkc> {
        private omixn innerReader;
        public static DelegatingElementReader28 GetOrCreate(string elementName) {
            DelegatingElementReader28 @as = gpsdw.mfxyq<DelegatingElementReader28>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader28(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader28(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, zvqkc target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            // A do-while is used instead of a while, so the current node is tested even when dvrwu
            // would return false on its first call.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader29 : bggtc<ijhgk> {
        private omixn innerReader;
        public static DelegatingElementReader29 GetOrCreate(string elementName) {
            DelegatingElementReader29 @as = gpsdw.mfxyq<DelegatingElementReader29>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader29(elementName);
                // Called once per constructed instance in this method, and never for instances the
                // lookup returned.
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader29(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Handles ijhgk targets with the same pass order as the other readers here.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, ijhgk target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for kupeh targets.
    /// </summary>
    internal class DelegatingElementReader30 : bggtc<kupeh> {
        private omixn innerReader;
        public static DelegatingElementReader30 GetOrCreate(string elementName) {
            DelegatingElementReader30 @as = gpsdw.mfxyq<DelegatingElementReader30>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader30(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader30(string elementName) : base(elementName) {
            // The omixn comes from a static factory call; this constructor takes no omixn
            // argument, so callers cannot supply their own inner reader.
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, kupeh target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                // Both tests read the same NodeType property; if the first matches, the second is
                // not evaluated.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    internal class DelegatingElementReader31 : bggtc<xduzj> {
        private omixn innerReader;
        public static DelegatingElementReader31 GetOrCreate(string elementName) {
            // Lookup-then-create: on a null result, construction and registration run in that
            // order, and the new instance is what this call returns.
            DelegatingElementReader31 @as = gpsdw.mfxyq<DelegatingElementReader31>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader31(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader31(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Within each pass, at most one innerReader.eavcx call and at most one yqqrq call occur.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, xduzj target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for zkcmi targets.
    /// </summary>
    internal class DelegatingElementReader32 : bggtc<zkcmi> {
        private omixn innerReader;
        public static DelegatingElementReader32 GetOrCreate(string elementName) {
            DelegatingElementReader32 @as = gpsdw.mfxyq<DelegatingElementReader32>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader32(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader32(string elementName) : base(elementName) {
            // Each construction makes exactly one fdjxp call, and that call passes null.
            innerReader = omixn.fdjxp(null);
        }
        public override void eavcx(System.Xml.XmlReader reader, zkcmi target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            // Each pass ends with dvrwu(reader); a true result starts the next pass at whatever
            // node the reader is then on.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
    /// <summary>
    /// Reader for wuxpe targets, the last in this set.
    /// </summary>
    internal class DelegatingElementReader33 : bggtc<wuxpe> {
        private omixn innerReader;
        public static DelegatingElementReader33 GetOrCreate(string elementName) {
            // As in every GetOrCreate here, an instance is built only when gpsdw.mfxyq returns
            // null.
            DelegatingElementReader33 @as = gpsdw.mfxyq<DelegatingElementReader33>(elementName);
            if (@as == null) {
                @as = new DelegatingElementReader33(elementName);
                gpsdw.jzyqb(@as);
            }
            return @as;
        }
        public DelegatingElementReader33(string elementName) : base(elementName) {
            innerReader = omixn.fdjxp(null);
        }
        /// <summary>
        /// Leaves the reader wherever the final dvrwu call left it, and the caller continues from
        /// that position.
        /// </summary>
        public override void eavcx(System.Xml.XmlReader reader, wuxpe target) {
            if (zlpem(reader)) {
                yqqrq(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    innerReader.eavcx(reader, target);
                }
                // The post-node yqqrq hook runs before dvrwu, so the dvrwu test sees the reader
                // after any yqqrq call.
                if (vhmdu) {
                    yqqrq(reader);
                }
            } while (dvrwu(reader));
        }
    }
}
