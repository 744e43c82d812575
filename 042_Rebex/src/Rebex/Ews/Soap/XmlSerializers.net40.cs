/*
 * Reads inbox-rule data from XML into objects, walking an XmlReader node by node and copying each
 * recognized element's text into a field of a target object. Each of the four reader classes
 * derives from wmkpm<T>, fills a caller-supplied object in its acrsd override, and is obtained
 * through a static Get. Get first looks up an existing instance for the element name with
 * kyvmi.pzgoh; if there is none, it builds a new one and passes it to kyvmi.dzxae.
 * InboxRulesResponseReader collects Rule children through RuleReader, which hands Conditions,
 * Exceptions and Actions to gbmct and wfiek readers, while RuleOperationErrorReader collects Error
 * children through RuleValidationErrorReader.
 */
namespace Rebex.Ews.Soap {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using kdbmv;

    /// <summary>
    /// Fills an lpqjw object from an element that holds an operation index and a list of validation
    /// errors.
    /// </summary>
    internal class RuleOperationErrorReader : wmkpm<lpqjw> {
        /// <summary>
        /// Holds the reader last used for an Error child. It is reassigned on every Error element,
        /// so it carries no state between calls that matters.
        /// </summary>
        private RuleValidationErrorReader validationErrorReader;
        /// <summary>
        /// Reuses the instance kyvmi.pzgoh finds for this element name, and creates and registers
        /// one only when that lookup returns null.
        /// </summary>
        public static RuleOperationErrorReader Get(string elementName) {
            RuleOperationErrorReader o = ((RuleOperationErrorReader)(kyvmi.pzgoh<RuleOperationErrorReader>(elementName)));
            if (((o == null) 
                        == false)) {
                return o;
            }
            o = new RuleOperationErrorReader(elementName);
            kyvmi.dzxae(o);
            return o;
        }
        public RuleOperationErrorReader(string elementName) : 
                base(elementName) {
        }
        /// <summary>
        /// Uses the same loop as the other acrsd overrides. After the xsi:nil check, it examines
        /// the current node, lets yvdwq act when yqwke is set, and repeats while mnarx returns
        /// true. Elements it does not recognize are left untouched.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader @reader, lpqjw o) {
            // When jxunj reports xsi:nil, yvdwq is called once before the loop starts. The loop
            // itself still runs at least once.
            bool isXsiNil = this.jxunj(@reader);
            if (isXsiNil) {
                this.yvdwq(@reader);
            }
            do {
                if (((@reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (@reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = @reader.LocalName;
                    if ((localName == "OperationIndex")) {
                        // An empty element such as <OperationIndex/> has no text node to read, so
                        // the field keeps its previous value. Otherwise Read moves onto the
                        // content, and its Value is parsed as a base-10 Int32.
                        if ((@reader.IsEmptyElement == false)) {
                            @reader.Read();
                            string val = @reader.Value;
                            o.qjmww = System.Convert.ToInt32(val);
                        }
                    }
                    else if ((localName == "ValidationErrors")) {
                        // ReadSubtree limits the inner loop to the children of ValidationErrors.
                        // Each Error child is parsed from its own nested subtree, and fwmup then
                        // advances the outer reader past it.
                        global::System.Xml.XmlReader subReader = @reader.ReadSubtree();
                        global::System.Collections.Generic.List<tnjhw> list = new System.Collections.Generic.List<tnjhw>();
                        while ((this.biwiw(subReader) == true)) {
                            if ((@reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((subReader.LocalName == "Error")) {
                                    this.validationErrorReader = RuleValidationErrorReader.Get("Error");
                                    list.Add(this.validationErrorReader.weocm(subReader.ReadSubtree()));
                                    this.fwmup(@reader, "Error");
                                }
                            }
                            this.yvdwq(subReader);
                        }
                        // The array is assigned even when no Error child was found. In that case
                        // the field ends up as an empty array rather than null.
                        o.vwapb = list.ToArray();
                    }
                }
                if (this.yqwke) {
                    this.yvdwq(@reader);
                }
            } while (this.mnarx(@reader));
        }
    }
    
    /// <summary>
    /// Fills a tnjhw object from an Error element. Four child elements map to four fields, and any
    /// other child is skipped.
    /// </summary>
    internal class RuleValidationErrorReader : wmkpm<tnjhw> {
        public static RuleValidationErrorReader Get(string elementName) {
            RuleValidationErrorReader o = ((RuleValidationErrorReader)(kyvmi.pzgoh<RuleValidationErrorReader>(elementName)));
            if (((o == null) 
                        == false)) {
                return o;
            }
            o = new RuleValidationErrorReader(elementName);
            kyvmi.dzxae(o);
            return o;
        }
        public RuleValidationErrorReader(string elementName) : 
                base(elementName) {
        }
        /// <summary>
        /// Handles each child independently of order: FieldURI is converted by vuwti.mrwmg,
        /// ErrorCode by mhzck.suult, and ErrorMessage and FieldValue are stored as raw text.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader @reader, tnjhw o) {
            bool isXsiNil = this.jxunj(@reader);
            if (isXsiNil) {
                this.yvdwq(@reader);
            }
            do {
                if (((@reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (@reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = @reader.LocalName;
                    if ((localName == "FieldURI")) {
                        if ((@reader.IsEmptyElement == false)) {
                            @reader.Read();
                            string val = @reader.Value;
                            // The text of FieldURI is passed to vuwti.mrwmg, and its result is
                            // stored rather than the raw string.
                            o.xblir = vuwti.mrwmg(val);
                        }
                    }
                    else if ((localName == "ErrorCode")) {
                        if ((@reader.IsEmptyElement == false)) {
                            @reader.Read();
                            string val0 = @reader.Value;
                            o.iubjd = mhzck.suult(val0);
                        }
                    }
                    else if ((localName == "ErrorMessage")) {
                        if ((@reader.IsEmptyElement == false)) {
                            @reader.Read();
                            string val1 = @reader.Value;
                            // The text is stored unchanged. An element written as
                            // <ErrorMessage></ErrorMessage> is not an empty element, so Read lands
                            // on the end tag and the stored value is an empty string.
                            o.gogyx = val1;
                        }
                    }
                    else if ((localName == "FieldValue")) {
                        if ((@reader.IsEmptyElement == false)) {
                            @reader.Read();
                            string val2 = @reader.Value;
                            o.uvcak = val2;
                        }
                    }
                }
                // yqwke is checked after every node, whether or not the node matched, so yvdwq can
                // act before mnarx decides whether to continue.
                if (this.yqwke) {
                    this.yvdwq(@reader);
                }
            } while (this.mnarx(@reader));
        }
    }
    
    /// <summary>
    /// Fills an ojvss response object. It reads the blob flag and the list of rules itself and
    /// passes every other element to a zhxsz reader, which writes into the same object.
    /// </summary>
    internal class InboxRulesResponseReader : wmkpm<ojvss> {
        /// <summary>
        /// Created once in the constructor and used for every element this class does not handle,
        /// so those fields are filled by zhxsz.acrsd.
        /// </summary>
        private zhxsz responseMessageReader;
        /// <summary>
        /// Reassigned from RuleReader.Get("Rule") for each Rule child that is read.
        /// </summary>
        private RuleReader ruleReader;
        public static InboxRulesResponseReader Get(string elementName) {
            InboxRulesResponseReader o = ((InboxRulesResponseReader)(kyvmi.pzgoh<InboxRulesResponseReader>(elementName)));
            if (((o == null) 
                        == false)) {
                return o;
            }
            o = new InboxRulesResponseReader(elementName);
            kyvmi.dzxae(o);
            return o;
        }
        public InboxRulesResponseReader(string elementName) : 
                base(elementName) {
            // zhxsz.jhuyf receives null here, unlike the Get calls for the other readers, which
            // receive an element name.
            this.responseMessageReader = zhxsz.jhuyf(null);
        }
        public override void acrsd(System.Xml.XmlReader @reader, ojvss o) {
            bool isXsiNil = this.jxunj(@reader);
            if (isXsiNil) {
                this.yvdwq(@reader);
            }
            do {
                if (((@reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (@reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = @reader.LocalName;
                    if ((localName == "OutlookRuleBlobExists")) {
                        if ((@reader.IsEmptyElement == false)) {
                            @reader.Read();
                            string val = @reader.Value;
                            // Convert.ToBoolean accepts only "True" or "False", ignoring case and
                            // surrounding white space, so "true" parses. Any other text throws
                            // FormatException.
                            o.vktik = System.Convert.ToBoolean(val);
                            // Set only when the element had content, alongside the value itself.
                            // An empty OutlookRuleBlobExists element leaves both fields unchanged.
                            o.nkolb = true;
                        }
                    }
                    else if ((localName == "InboxRules")) {
                        global::System.Xml.XmlReader subReader = @reader.ReadSubtree();
                        global::System.Collections.Generic.List<depqz> list = new System.Collections.Generic.List<depqz>();
                        while ((this.biwiw(subReader) == true)) {
                            if ((@reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                if ((subReader.LocalName == "Rule")) {
                                    this.ruleReader = RuleReader.Get("Rule");
                                    list.Add(this.ruleReader.weocm(subReader.ReadSubtree()));
                                    this.fwmup(@reader, "Rule");
                                }
                            }
                            this.yvdwq(subReader);
                        }
                        // As with ValidationErrors, an InboxRules element with no Rule children
                        // yields an empty array.
                        o.frzlz = list.ToArray();
                    }
                    else {
                        // Element and attribute nodes with any other local name reach this branch,
                        // so the zhxsz reader sees the same reader position and target object.
                        this.responseMessageReader.acrsd(@reader, o);
                    }
                }
                if (this.yqwke) {
                    this.yvdwq(@reader);
                }
            } while (this.mnarx(@reader));
        }
    }
    
    /// <summary>
    /// Fills a depqz rule object from a Rule element, covering its identifier, name, priority,
    /// flags, conditions, exceptions and actions.
    /// </summary>
    internal class RuleReader : wmkpm<depqz> {
        /// <summary>
        /// Serves both Conditions and Exceptions. It is fetched again with the matching element
        /// name before each use, so the previous assignment never carries over.
        /// </summary>
        private gbmct rulePredicatesReader;
        private wfiek ruleActionsReader;
        public static RuleReader Get(string elementName) {
            RuleReader o = ((RuleReader)(kyvmi.pzgoh<RuleReader>(elementName)));
            if (((o == null) 
                        == false)) {
                return o;
            }
            o = new RuleReader(elementName);
            kyvmi.dzxae(o);
            return o;
        }
        public RuleReader(string elementName) : 
                base(elementName) {
        }
        public override void acrsd(System.Xml.XmlReader @reader, depqz o) {
            bool isXsiNil = this.jxunj(@reader);
            if (isXsiNil) {
                this.yvdwq(@reader);
            }
            do {
                if (((@reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (@reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = @reader.LocalName;
                    // Dispatches on name length first and then on a single character, so that most
                    // names reach only one full string comparison. For example, "Priority" has
                    // length 8 and goes straight to case 8.
                    if ((localName != null)) {
                        int length = localName.Length;
                        switch (length) {
                            // Two names are nine characters long. In "IsEnabled" the character at
                            // index 2 is 'E', and in "IsInError" it is 'I', so one character picks
                            // the candidate before the full comparison confirms it.
                            case 9:
                                if ((localName[2] == 'E')) {
                                    if ((localName == "IsEnabled")) {
                                        if ((@reader.IsEmptyElement == false)) {
                                            @reader.Read();
                                            string val = @reader.Value;
                                            o.gzzkx = System.Convert.ToBoolean(val);
                                        }
                                    }
                                }
                                else if ((localName[2] == 'I')) {
                                    if ((localName == "IsInError")) {
                                        if ((@reader.IsEmptyElement == false)) {
                                            @reader.Read();
                                            string val0 = @reader.Value;
                                            o.gluxt = System.Convert.ToBoolean(val0);
                                            o.mzlgd = true;
                                        }
                                    }
                                }
                                break;
                            // "Conditions" and "Exceptions" are both ten characters long and
                            // differ at index 0 ('C' versus 'E').
                            case 10:
                                if ((localName[0] == 'C')) {
                                    if ((localName == "Conditions")) {
                                        this.rulePredicatesReader = gbmct.vidfk("Conditions");
                                        // The child reader parses a subtree limited to this
                                        // element. fwmup then moves the outer reader past it, so
                                        // the outer loop does not revisit the conditions'
                                        // children.
                                        o.uzwze = this.rulePredicatesReader.weocm(@reader.ReadSubtree());
                                        this.fwmup(@reader, "Conditions");
                                    }
                                }
                                else if ((localName[0] == 'E')) {
                                    if ((localName == "Exceptions")) {
                                        this.rulePredicatesReader = gbmct.vidfk("Exceptions");
                                        o.nzpzl = this.rulePredicatesReader.weocm(@reader.ReadSubtree());
                                        this.fwmup(@reader, "Exceptions");
                                    }
                                }
                                break;
                            case 6:
                                if ((localName == "RuleId")) {
                                    if ((@reader.IsEmptyElement == false)) {
                                        @reader.Read();
                                        string val1 = @reader.Value;
                                        o.ajufw = val1;
                                    }
                                }
                                break;
                            case 11:
                                if ((localName == "DisplayName")) {
                                    if ((@reader.IsEmptyElement == false)) {
                                        @reader.Read();
                                        string val2 = @reader.Value;
                                        o.fdrsp = val2;
                                    }
                                }
                                break;
                            case 8:
                                if ((localName == "Priority")) {
                                    if ((@reader.IsEmptyElement == false)) {
                                        @reader.Read();
                                        string val3 = @reader.Value;
                                        // Convert.ToInt32 parses the text as a base-10 integer.
                                        // Text outside the Int32 range throws OverflowException.
                                        o.nvwvr = System.Convert.ToInt32(val3);
                                    }
                                }
                                break;
                            case 14:
                                if ((localName == "IsNotSupported")) {
                                    if ((@reader.IsEmptyElement == false)) {
                                        @reader.Read();
                                        string val4 = @reader.Value;
                                        o.raunp = System.Convert.ToBoolean(val4);
                                        // As with IsInError, the companion flag is set to true
                                        // only when the element had content. IsEnabled, by
                                        // contrast, has no such flag.
                                        o.lqhto = true;
                                    }
                                }
                                break;
                            case 7:
                                if ((localName == "Actions")) {
                                    this.ruleActionsReader = wfiek.pkeam("Actions");
                                    // Actions has no sibling name of length 7, so the full
                                    // comparison alone decides. The resulting object from wfiek is
                                    // stored in oqihs.
                                    o.oqihs = this.ruleActionsReader.weocm(@reader.ReadSubtree());
                                    this.fwmup(@reader, "Actions");
                                }
                                break;
                            // Names of any other length, such as an unknown child element, fall
                            // through here and leave the rule unchanged.
                            default:
                                break;
                        }
                    }
                }
                if (this.yqwke) {
                    this.yvdwq(@reader);
                }
            } while (this.mnarx(@reader));
        }
    }
}
