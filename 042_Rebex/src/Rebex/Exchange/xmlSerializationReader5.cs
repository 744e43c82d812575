/*
 * Fills in typed objects from XML read through an XmlReader. Each reader class has a static SB
 * that returns the object FO.B gives for an element name, or builds a new one and passes it to
 * FO.N. Each class's JB walks the current element node by node and switches on LocalName. Nested
 * elements go to other reader classes through ReadSubtree, and names a class does not handle
 * either go to a base reader (OLV, ZO, RGV) or are skipped. Repeated children are gathered in a
 * List and written to the target as an array once the walk is done.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Xml;
    
    
    /// <summary>
    /// Fills a BRT. Rule children of Rules are read by TGV and Domain children of InternalDomains
    /// by VGV, each into its own array. RefreshInterval is read as an int. Every other element or
    /// attribute is passed on to the OLV reader with the same target, so this class and OLV fill
    /// the one object between them.
    /// </summary>
    internal class EGV : RO<BRT> {
        
        /// <summary>
        /// Set once in the constructor and used for every local name the switch in JB does not
        /// list.
        /// </summary>
        private OLV baseReader;

        /// <summary>
        /// Set from TGV.SB just before each use, so the value it had before a call to JB is never
        /// read.
        /// </summary>
        private TGV ruleReader;

        /// <summary>
        /// Set from VGV.SB just before each use, like ruleReader.
        /// </summary>
        private VGV domainReader;
        
        public EGV(string elementName) : 
        base(elementName) {
            this.baseReader = OLV.SB(null);
        }
        
        /// <summary>
        /// Builds a new EGV only when FO.B returns null for elementName, and then hands it to FO.N.
        /// Otherwise the object FO.B returned is given back as is. Every SB in this document
        /// follows this same pattern for its own class.
        /// </summary>
        public static EGV SB(string elementName) {
            EGV instance = FO.B<EGV>(elementName);
            if ((instance == null)) {
                instance = new EGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        /// <summary>
        /// The LB/GB pair runs once before the loop. The body then handles only element and
        /// attribute nodes, and the do/while asks FB after every pass whether to go on, so the body
        /// runs at least once even when there is nothing to read.
        /// </summary>
        public override void JB(XmlReader reader, BRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                // Text, whitespace and end-tag nodes fail this test and go straight to the YB/GB
                // step and the FB check.
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "Rules":
                            // Rules wraps a list of Rule children, so they are read on a separate
                            // subtree reader that stops at the end of Rules and can't run on into
                            // the elements after it.
                            XmlReader rulesSubtree = reader.ReadSubtree();
                            // A fresh list is made for each Rules element, so a second Rules
                            // element replaces the array from the first instead of adding to it.
                            List<SRT> rules = new List<SRT>();
                            // HB on the subtree reader drives this inner loop, and GB on the same
                            // subtree reader ends each pass, so the outer reader is not moved from
                            // here.
                            while ((this.HB(rulesSubtree) == true)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    // Children with any other local name add nothing to the list
                                    // and are passed over by GB.
                                    if ((rulesSubtree.LocalName == "Rule")) {
                                        this.ruleReader = TGV.SB("Rule");
                                        // Each Rule is parsed by TGV on a subtree of its own, so a
                                        // bad Rule can't make TGV read past that Rule's end.
                                        rules.Add(this.ruleReader.JB(rulesSubtree.ReadSubtree()));
                                        this.QB(reader, "Rule");
                                    }
                                }
                                this.GB(rulesSubtree);
                            }
                            // An empty Rules element still gives an empty array here, not null.
                            // For example, three Rule children give an array of length 3.
                            target.I = rules.ToArray();
                            break;
                        case "InternalDomains":
                            // Walks InternalDomains the same way as Rules, gathering Domain
                            // children through VGV.
                            XmlReader domainsSubtree = reader.ReadSubtree();
                            List<MRT> domains = new List<MRT>();
                            while ((this.HB(domainsSubtree) == true)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    if ((domainsSubtree.LocalName == "Domain")) {
                                        this.domainReader = VGV.SB("Domain");
                                        domains.Add(this.domainReader.JB(domainsSubtree.ReadSubtree()));
                                        this.QB(reader, "Domain");
                                    }
                                }
                                this.GB(domainsSubtree);
                            }
                            // As with Rules, an empty InternalDomains element gives an empty
                            // array, and a later InternalDomains element replaces this one.
                            target.M = domains.ToArray();
                            break;
                        case "RefreshInterval":
                            // Content such as "30" gives 30. Content that is not a valid integer
                            // makes ReadContentAsInt throw, and U keeps its old value.
                            target.U = reader.ReadContentAsInt();
                            break;
                        default:
                            // The OLV reader gets the same reader and target, so whatever it reads
                            // at this position goes straight onto this BRT.
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                // GB runs here only when YB is true, and always before FB decides whether the loop
                // goes on.
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
    
    /// <summary>
    /// Fills an SRT. Condition goes through WGV and Action through LGV, each on its own subtree.
    /// Name, UserOverridable and Priority are read as simple values. There is no default branch, so
    /// any other local name is skipped rather than passed to a base reader.
    /// </summary>
    internal class TGV : RO<SRT> {
        
        /// <summary>
        /// Set from WGV.SB just before each Condition is read.
        /// </summary>
        private WGV conditionReader;

        /// <summary>
        /// Set from LGV.SB just before each Action is read.
        /// </summary>
        private LGV actionReader;
        
        public TGV(string elementName) : 
        base(elementName) {
        }
        
        public static TGV SB(string elementName) {
            TGV instance = FO.B<TGV>(elementName);
            if ((instance == null)) {
                instance = new TGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Works like EGV.JB, but keeps FB's result in more before the while test.
        /// </summary>
        public override void JB(XmlReader reader, SRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "Condition":
                            this.conditionReader = WGV.SB("Condition");
                            // A later Condition element replaces D, so if there are several, the
                            // last one wins.
                            target.D = this.conditionReader.JB(reader.ReadSubtree());
                            // QB gets the same element name right after the nested read. Every
                            // nested element in this document is paired with QB this way.
                            this.QB(reader, "Condition");
                            break;
                        case "Action":
                            this.actionReader = LGV.SB("Action");
                            // Like Condition, a repeated Action overwrites J.
                            target.J = this.actionReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Action");
                            break;
                        case "Name":
                            // ReadContentAsString stores the text content as is, with no trimming.
                            target.L = reader.ReadContentAsString();
                            break;
                        case "UserOverridable":
                            // ReadContentAsBoolean follows xs:boolean, so "true", "false", "1" and
                            // "0" are accepted, and anything else throws.
                            target.C = reader.ReadContentAsBoolean();
                            break;
                        case "Priority":
                            // Priority content such as "5" gives 5. Non-integer content throws and
                            // leaves Q as it was.
                            target.Q = reader.ReadContentAsInt();
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    

    /// <summary>
    /// Fills an RRT that holds one choice. D gets the value and J gets which of RecipientIs,
    /// SenderDepartments, True, AllInternal or And it was. Each case sets both fields, so when
    /// several of these elements are present, the last one read decides both.
    /// </summary>
    internal class WGV : RO<RRT> {
        
        /// <summary>
        /// Set from JGV.SB before each RecipientIs is read.
        /// </summary>
        private JGV recipientReader;

        /// <summary>
        /// Set from YGV.SB before each SenderDepartments is read.
        /// </summary>
        private YGV departmentsReader;

        /// <summary>
        /// Set from DGV.SB before each And is read.
        /// </summary>
        private DGV andReader;
        
        public WGV(string elementName) : 
        base(elementName) {
        }
        
        public static WGV SB(string elementName) {
            WGV instance = FO.B<WGV>(elementName);
            if ((instance == null)) {
                instance = new WGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Uses the same loop shape as EGV.JB. There is no default branch, so unknown names are
        /// ignored.
        /// </summary>
        public override void JB(XmlReader reader, RRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    string trueValue;
                    string allInternalValue;
                    switch (reader.LocalName) {
                        case "RecipientIs":
                            this.recipientReader = JGV.SB("RecipientIs");
                            // J is set after D in every case, so once a case has run, both fields
                            // describe the same element.
                            target.D = this.recipientReader.JB(reader.ReadSubtree());
                            this.QB(reader, "RecipientIs");
                            target.J = ItemChoiceType.RecipientIs;
                            break;
                        case "SenderDepartments":
                            this.departmentsReader = YGV.SB("SenderDepartments");
                            // SenderDepartments uses YGV, which gathers Value strings into the XRT
                            // it returns.
                            target.D = this.departmentsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "SenderDepartments");
                            target.J = ItemChoiceType.SenderDepartments;
                            break;
                        case "True":
                            // For a non-empty True, one Read moves to its first child node and
                            // that node's Value is stored, so <True>x</True> stores "x". For an
                            // empty <True/>, only J changes and D keeps whatever it held before.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                trueValue = reader.Value;
                                target.D = trueValue;
                            }
                            target.J = ItemChoiceType.True;
                            break;
                        case "AllInternal":
                            // AllInternal reads its value the same way as True, including leaving
                            // D as it was for an empty element.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                allInternalValue = reader.Value;
                                target.D = allInternalValue;
                            }
                            target.J = ItemChoiceType.AllInternal;
                            break;
                        case "And":
                            this.andReader = DGV.SB("And");
                            // A nested And is parsed by DGV, which collects several choices
                            // instead of one.
                            target.D = this.andReader.JB(reader.ReadSubtree());
                            this.QB(reader, "And");
                            target.J = ItemChoiceType.And;
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
    
    /// <summary>
    /// Fills a PRT with two parallel arrays. D holds the values and J holds the kind of each value
    /// at the same index. A nested And comes back into this class through SB, and new entries are
    /// added after whatever the target already held.
    /// </summary>
    internal class DGV : RO<PRT> {
        
        /// <summary>
        /// The same type as this class, so each nested And is parsed by a DGV.
        /// </summary>
        private DGV andReader;

        private YGV departmentsReader;

        private JGV recipientReader;
        
        public DGV(string elementName) : 
        base(elementName) {
        }
        
        public static DGV SB(string elementName) {
            DGV instance = FO.B<DGV>(elementName);
            if ((instance == null)) {
                instance = new DGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, PRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            // Existing D entries are copied in first. A target that already holds two items and
            // reads three more ends with five.
            List<object> items;
            if ((target.D == null)) {
                items = new List<object>();
            }
            else {
                items = new List<object>(target.D);
            }
            // Choices are copied the same way. The index pairing with items holds only if D and J
            // had the same length on entry.
            List<ItemsChoiceType3> choices;
            if ((target.J == null)) {
                choices = new List<ItemsChoiceType3>();
            }
            else {
                choices = new List<ItemsChoiceType3>(target.J);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    string trueValue;
                    string allInternalValue;
                    switch (reader.LocalName) {
                        case "And":
                            // SB here is DGV.SB, so And elements can nest to any depth, with one
                            // call of JB per level.
                            this.andReader = SB("And");
                            // Every case adds to items and choices together, so the two lists grow
                            // in step.
                            items.Add(this.andReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "And");
                            choices.Add(ItemsChoiceType3.And);
                            break;
                        case "SenderDepartments":
                            this.departmentsReader = YGV.SB("SenderDepartments");
                            // The XRT built by YGV is stored as an object in items, and choices
                            // records which kind it is.
                            items.Add(this.departmentsReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "SenderDepartments");
                            choices.Add(ItemsChoiceType3.SenderDepartments);
                            break;
                        case "True":
                            // An empty True element is stored as an empty string, so items and
                            // choices stay parallel.
                            trueValue = string.Empty;
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                trueValue = reader.Value;
                            }
                            items.Add(trueValue);
                            choices.Add(ItemsChoiceType3.True);
                            break;
                        case "RecipientIs":
                            this.recipientReader = JGV.SB("RecipientIs");
                            // RecipientIs values are the NRT objects JGV returns.
                            items.Add(this.recipientReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "RecipientIs");
                            choices.Add(ItemsChoiceType3.RecipientIs);
                            break;
                        case "AllInternal":
                            // AllInternal handles an empty element the same way as True above.
                            allInternalValue = string.Empty;
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                allInternalValue = reader.Value;
                            }
                            items.Add(allInternalValue);
                            choices.Add(ItemsChoiceType3.AllInternal);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
            // Both arrays are written only after the loop ends. If any read throws partway
            // through, target.D and target.J keep their old arrays, because the lists were copies.
            target.D = items.ToArray();
            target.J = choices.ToArray();
        }
    }
    
    /// <summary>
    /// Fills an NRT by adding the text of each Value element to D, after any strings D already
    /// held. Other local names are ignored.
    /// </summary>
    internal class JGV : RO<NRT> {
        
        public JGV(string elementName) : 
        base(elementName) {
        }
        
        public static JGV SB(string elementName) {
            JGV instance = FO.B<JGV>(elementName);
            if ((instance == null)) {
                instance = new JGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, NRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            // Starts from the existing strings, so two Value elements read into a D of ["a"] give
            // three entries.
            List<string> values;
            if ((target.D == null)) {
                values = new List<string>();
            }
            else {
                values = new List<string>(target.D);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "Value":
                            string value;
                            // One Read moves from the Value start tag to its first child, and that
                            // node's Value is taken. <Value>a</Value><Value>b</Value> with D null
                            // gives ["a","b"].
                            reader.Read();
                            value = reader.Value;
                            values.Add(value);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
            // D is replaced only after the whole walk, just as in DGV.
            target.D = values.ToArray();
        }
    }
    
    /// <summary>
    /// Fills an XRT the same way JGV fills an NRT: Value texts are added to D, after whatever it
    /// already held.
    /// </summary>
    internal class YGV : RO<XRT> {
        
        public YGV(string elementName) : 
        base(elementName) {
        }
        
        public static YGV SB(string elementName) {
            YGV instance = FO.B<YGV>(elementName);
            if ((instance == null)) {
                instance = new YGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, XRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            List<string> values;
            if ((target.D == null)) {
                values = new List<string>();
            }
            else {
                values = new List<string>(target.D);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    string value;
                    switch (reader.LocalName) {
                        case "Value":
                            // Read steps into the Value element, and the first child node's text
                            // is added to the list.
                            reader.Read();
                            value = reader.Value;
                            values.Add(value);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
            // The array is written after the loop, so a failure partway through leaves D
            // untouched.
            target.D = values.ToArray();
        }
    }
    
    /// <summary>
    /// Fills an IRT. Each Argument element is read by GGV and added to D. Name is read as a string,
    /// passed through VVE.D, and the result goes into J.
    /// </summary>
    internal class LGV : RO<IRT> {
        
        /// <summary>
        /// Set from GGV.SB before each Argument is read.
        /// </summary>
        private GGV argumentReader;
        
        public LGV(string elementName) : 
        base(elementName) {
        }
        
        public static LGV SB(string elementName) {
            LGV instance = FO.B<LGV>(elementName);
            if ((instance == null)) {
                instance = new LGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, IRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            // Existing arguments are kept, so the Argument elements read here come after them in
            // D.
            List<URT> arguments;
            if ((target.D == null)) {
                arguments = new List<URT>();
            }
            else {
                arguments = new List<URT>(target.D);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    string name;
                    switch (reader.LocalName) {
                        case "Argument":
                            this.argumentReader = GGV.SB("Argument");
                            arguments.Add(this.argumentReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "Argument");
                            break;
                        case "Name":
                            // The whole text content is read as a string before VVE.D converts it,
                            // and a repeated Name replaces J.
                            name = reader.ReadContentAsString();
                            target.J = VVE.D(name);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
            // D is written only after every Argument has been read, like the other list-building
            // readers.
            target.D = arguments.ToArray();
        }
    }
    
    /// <summary>
    /// Fills a URT with one string. D gets the content of Value, and a later Value overwrites an
    /// earlier one.
    /// </summary>
    internal class GGV : RO<URT> {
        
        public GGV(string elementName) : 
        base(elementName) {
        }
        
        public static GGV SB(string elementName) {
            GGV instance = FO.B<GGV>(elementName);
            if ((instance == null)) {
                instance = new GGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, URT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "Value":
                            // ReadContentAsString keeps the text as is, and an element with no
                            // text gives an empty string.
                            target.D = reader.ReadContentAsString();
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    
    /// <summary>
    /// Fills a ZRT from UmEnabled, PlayOnPhoneDialString and PlayOnPhoneEnabled. Any other element
    /// or attribute goes to the OLV reader with the same target.
    /// </summary>
    internal class CGV : RO<ZRT> {
        
        /// <summary>
        /// Set once in the constructor and used for every name the switch does not list.
        /// </summary>
        private OLV baseReader;
        
        public CGV(string elementName) : 
        base(elementName) {
            this.baseReader = OLV.SB(null);
        }
        
        public static CGV SB(string elementName) {
            CGV instance = FO.B<CGV>(elementName);
            if ((instance == null)) {
                instance = new CGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, ZRT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    string umEnabled;
                    string dialString;
                    string playOnPhoneEnabled;
                    switch (reader.LocalName) {
                        case "UmEnabled":
                            // An empty UmEnabled leaves O unchanged. Otherwise one Read moves to
                            // the child text, and Convert.ToBoolean parses it.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                umEnabled = reader.Value;
                                // Convert.ToBoolean accepts "True" or "false" in any letter case,
                                // with surrounding whitespace, but throws FormatException for "1"
                                // or "0", unlike ReadContentAsBoolean in TGV.
                                target.O = System.Convert.ToBoolean(umEnabled);
                            }
                            break;
                        case "PlayOnPhoneDialString":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                dialString = reader.Value;
                                // The dial string is stored exactly as the first child node's
                                // Value, with no parsing.
                                target.KV = dialString;
                            }
                            break;
                        case "PlayOnPhoneEnabled":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                playOnPhoneEnabled = reader.Value;
                                // Parsed the same way as UmEnabled, so "1" throws here as well.
                                target.VV = System.Convert.ToBoolean(playOnPhoneEnabled);
                            }
                            break;
                        default:
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
    
    /// <summary>
    /// Fills an ART by adding one entry from the XO reader to D on each pass, after any elements D
    /// already held.
    /// </summary>
    internal class QGV : RO<ART> {
        
        /// <summary>
        /// Set once in the constructor from XO.SB with a null name, and used on every pass.
        /// </summary>
        private XO elementReader;
        
        public QGV(string elementName) : 
        base(elementName) {
            this.elementReader = XO.SB(null);
        }
        
        public static QGV SB(string elementName) {
            QGV instance = FO.B<QGV>(elementName);
            if ((instance == null)) {
                instance = new QGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, ART target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            // Copies existing XmlElement entries first, so repeated calls build up D.
            List<XmlElement> elements;
            if ((target.D == null)) {
                elements = new List<XmlElement>();
            }
            else {
                elements = new List<XmlElement>(target.D);
            }
            bool more;
            do {
                // There is no node-type check here, unlike the other classes, so each pass of the
                // loop adds exactly one entry, whatever the current node is.
                elements.Add(this.elementReader.JB(reader));
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
            // The array replaces D only once the loop ends.
            target.D = elements.ToArray();
        }
    }
    
    /// <summary>
    /// Fills an ORT. ServiceConfigurationResponseMessageType children of ResponseMessages are read
    /// by ALV into IE. Everything else goes to the ZO reader with the same target.
    /// </summary>
    internal class HGV : RO<ORT> {
        
        /// <summary>
        /// Set once in the constructor from ZO.SB with a null name.
        /// </summary>
        private ZO baseReader;

        private ALV messageReader;
        
        public HGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static HGV SB(string elementName) {
            HGV instance = FO.B<HGV>(elementName);
            if ((instance == null)) {
                instance = new HGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, ORT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "ResponseMessages":
                            // ResponseMessages is walked on its own subtree reader, in the same
                            // way EGV walks Rules.
                            XmlReader messagesSubtree = reader.ReadSubtree();
                            List<QRT> messages = new List<QRT>();
                            while ((this.HB(messagesSubtree) == true)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    // Only children with exactly this local name become entries.
                                    // Any other child is passed over by GB.
                                    if ((messagesSubtree.LocalName == "ServiceConfigurationResponseMessageType")) {
                                        this.messageReader = ALV.SB("ServiceConfigurationResponseMessageType");
                                        messages.Add(this.messageReader.JB(messagesSubtree.ReadSubtree()));
                                        this.QB(reader, "ServiceConfigurationResponseMessageType");
                                    }
                                }
                                this.GB(messagesSubtree);
                            }
                            // An empty ResponseMessages element gives an empty IE array, and a
                            // repeated wrapper replaces the earlier array.
                            target.IE = messages.ToArray();
                            break;
                        default:
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    
    /// <summary>
    /// Fills a KPT. ItemId children of UpdatedItemIds are read by TKV into UE, and all other names
    /// go to the ZO reader.
    /// </summary>
    internal class FGV : RO<KPT> {
        
        private ZO baseReader;

        private TKV itemIdReader;
        
        public FGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static FGV SB(string elementName) {
            FGV instance = FO.B<FGV>(elementName);
            if ((instance == null)) {
                instance = new FGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, KPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "UpdatedItemIds":
                            // UpdatedItemIds is read on a subtree reader, so the ItemId walk stops
                            // at the wrapper's end.
                            XmlReader itemIdsSubtree = reader.ReadSubtree();
                            List<BLT> itemIds = new List<BLT>();
                            while ((this.HB(itemIdsSubtree) == true)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    if ((itemIdsSubtree.LocalName == "ItemId")) {
                                        this.itemIdReader = TKV.SB("ItemId");
                                        itemIds.Add(this.itemIdReader.JB(itemIdsSubtree.ReadSubtree()));
                                        this.QB(reader, "ItemId");
                                    }
                                }
                                this.GB(itemIdsSubtree);
                            }
                            // The array is built fresh for each wrapper, so UE holds only the
                            // ItemIds of the last UpdatedItemIds element.
                            target.UE = itemIds.ToArray();
                            break;
                        default:
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    
    /// <summary>
    /// Fills a VPT. Reminder children of Reminders are read by BGV into ZE, and all other names go
    /// to the ZO reader.
    /// </summary>
    internal class MGV : RO<VPT> {
        
        private ZO baseReader;

        private BGV reminderReader;
        
        public MGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static MGV SB(string elementName) {
            MGV instance = FO.B<MGV>(elementName);
            if ((instance == null)) {
                instance = new MGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, VPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "Reminders":
                            // The wrapper walk works as in EGV: a subtree reader, HB to go on, and
                            // GB at the end of each pass.
                            XmlReader remindersSubtree = reader.ReadSubtree();
                            List<EPT> reminders = new List<EPT>();
                            while ((this.HB(remindersSubtree) == true)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    if ((remindersSubtree.LocalName == "Reminder")) {
                                        this.reminderReader = BGV.SB("Reminder");
                                        reminders.Add(this.reminderReader.JB(remindersSubtree.ReadSubtree()));
                                        this.QB(reader, "Reminder");
                                    }
                                }
                                this.GB(remindersSubtree);
                            }
                            // For example, two Reminder children give a ZE of length 2, and an
                            // empty Reminders gives length 0.
                            target.ZE = reminders.ToArray();
                            break;
                        default:
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
    
    /// <summary>
    /// Fills an EPT. Text fields are taken from each element's first child node. Three date fields
    /// are parsed with XmlConvert. Two ids go through TKV, and ReminderGroup goes through EVE.D.
    /// Any element left out or written empty leaves its field as it was.
    /// </summary>
    internal class BGV : RO<EPT> {
        
        /// <summary>
        /// ItemId and RecurringMasterItemId both use this field, each time with the element name
        /// being read.
        /// </summary>
        private TKV itemIdReader;
        
        public BGV(string elementName) : 
        base(elementName) {
        }
        
        public static BGV SB(string elementName) {
            BGV instance = FO.B<BGV>(elementName);
            if ((instance == null)) {
                instance = new BGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, EPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    string subject;
                    string location;
                    string reminderTime;
                    string startDate;
                    string endDate;
                    string reminderGroup;
                    string uid;
                    switch (reader.LocalName) {
                        case "Subject":
                            // Only a non-empty element changes D. One Read moves onto its text.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                subject = reader.Value;
                                target.D = subject;
                            }
                            break;
                        case "Location":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                location = reader.Value;
                                target.J = location;
                            }
                            break;
                        case "ReminderTime":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                reminderTime = reader.Value;
                                // XmlConvert.ToDateTime uses the xs:dateTime rules and can throw
                                // FormatException. An ISO value such as "2000-01-02T03:04:05Z"
                                // parses and keeps its UTC kind.
                                target.L = XmlConvert.ToDateTime(reminderTime,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            break;
                        case "StartDate":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                startDate = reader.Value;
                                // The same parse as ReminderTime. With RoundtripKind, a value with
                                // an offset such as "+02:00" comes back as Local time, and a value
                                // with no zone part comes back with Unspecified kind.
                                target.C = XmlConvert.ToDateTime(startDate,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            break;
                        case "EndDate":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                endDate = reader.Value;
                                // EndDate is parsed like StartDate, so a bad value throws
                                // FormatException and Q keeps its old value.
                                target.Q = XmlConvert.ToDateTime(endDate,
                                    XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            break;
                        case "ItemId":
                            this.itemIdReader = TKV.SB("ItemId");
                            // M gets the TKV result for ItemId, read on its own subtree.
                            target.M = this.itemIdReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ItemId");
                            break;
                        case "RecurringMasterItemId":
                            // The same field and type as ItemId, asked for under the
                            // RecurringMasterItemId name. The result goes to B instead of M.
                            this.itemIdReader = TKV.SB("RecurringMasterItemId");
                            target.B = this.itemIdReader.JB(reader.ReadSubtree());
                            this.QB(reader, "RecurringMasterItemId");
                            break;
                        case "ReminderGroup":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                reminderGroup = reader.Value;
                                target.N = EVE.D(reminderGroup);
                                target.I = true;
                            }
                            break;
                        case "UID":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                uid = reader.Value;
                                // UID is stored as raw text, like Subject and Location.
                                target.U = uid;
                            }
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
    
    /// <summary>
    /// Fills a TPT. Room children of Rooms are read by PGV into AE, and all other names go to the
    /// ZO reader.
    /// </summary>
    internal class SGV : RO<TPT> {
        
        private ZO baseReader;

        private PGV roomReader;
        
        public SGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static SGV SB(string elementName) {
            SGV instance = FO.B<SGV>(elementName);
            if ((instance == null)) {
                instance = new SGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, TPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "Rooms":
                            // Rooms is walked on a subtree reader, so the inner loop ends at the
                            // close of Rooms.
                            XmlReader roomsSubtree = reader.ReadSubtree();
                            List<DPT> rooms = new List<DPT>();
                            while ((this.HB(roomsSubtree) == true)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    if ((roomsSubtree.LocalName == "Room")) {
                                        this.roomReader = PGV.SB("Room");
                                        rooms.Add(this.roomReader.JB(roomsSubtree.ReadSubtree()));
                                        this.QB(reader, "Room");
                                    }
                                }
                                this.GB(roomsSubtree);
                            }
                            // A new array per Rooms element, so a later Rooms replaces AE.
                            target.AE = rooms.ToArray();
                            break;
                        default:
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
    
    /// <summary>
    /// Fills a WPT, reading only Id, which KEV parses into D. All other names are ignored, and a
    /// repeated Id overwrites D.
    /// </summary>
    internal class RGV : RO<WPT> {
        
        private KEV idReader;
        
        public RGV(string elementName) : 
        base(elementName) {
        }
        
        public static RGV SB(string elementName) {
            RGV instance = FO.B<RGV>(elementName);
            if ((instance == null)) {
                instance = new RGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, WPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "Id":
                            this.idReader = KEV.SB("Id");
                            // Id is read on its own subtree, so KEV can't consume anything after
                            // it.
                            target.D = this.idReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Id");
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    
    /// <summary>
    /// Fills a DPT by passing each element or attribute node to an RGV made with a null element
    /// name. PGV adds no names of its own, and this call compiles only because a DPT can be passed
    /// where RGV.JB takes a WPT.
    /// </summary>
    internal class PGV : RO<DPT> {
        
        /// <summary>
        /// Set once in the constructor and used for every element or attribute node.
        /// </summary>
        private RGV baseReader;
        
        public PGV(string elementName) : 
        base(elementName) {
            this.baseReader = RGV.SB(null);
        }
        
        public static PGV SB(string elementName) {
            PGV instance = FO.B<PGV>(elementName);
            if ((instance == null)) {
                instance = new PGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, DPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    // The whole dispatch is done by RGV, so an Id element here ends up in the WPT
                    // part of the target.
                    this.baseReader.JB(reader, target);
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    
    /// <summary>
    /// Fills a JPT. Address children of RoomLists are read by KEV into OE, and all other names go
    /// to the ZO reader.
    /// </summary>
    internal class NGV : RO<JPT> {
        
        private ZO baseReader;

        /// <summary>
        /// Set from KEV.SB before each Address is read.
        /// </summary>
        private KEV addressReader;
        
        public NGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static NGV SB(string elementName) {
            NGV instance = FO.B<NGV>(elementName);
            if ((instance == null)) {
                instance = new NGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, JPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "RoomLists":
                            XmlReader roomListsSubtree = reader.ReadSubtree();
                            List<HCT> roomLists = new List<HCT>();
                            while ((this.HB(roomListsSubtree) == true)) {
                                if ((reader.NodeType == XmlNodeType.Element)) {
                                    // Only Address children are gathered. Other children are
                                    // skipped by GB on the subtree reader.
                                    if ((roomListsSubtree.LocalName == "Address")) {
                                        this.addressReader = KEV.SB("Address");
                                        roomLists.Add(this.addressReader.JB(roomListsSubtree.ReadSubtree()));
                                        this.QB(reader, "Address");
                                    }
                                }
                                this.GB(roomListsSubtree);
                            }
                            // RoomLists with no Address children gives an empty OE array, not
                            // null.
                            target.OE = roomLists.ToArray();
                            break;
                        default:
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    
    /// <summary>
    /// Fills a YPT with no names of its own: every element or attribute node goes to the ZO reader.
    /// </summary>
    internal class XGV : RO<YPT> {
        
        private ZO baseReader;
        
        public XGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static XGV SB(string elementName) {
            XGV instance = FO.B<XGV>(elementName);
            if ((instance == null)) {
                instance = new XGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, YPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    // ZO.JB receives the YPT target, so this class only adds the loop and the
                    // LB/GB, YB/GB and FB steps around it.
                    this.baseReader.JB(reader, target);
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while ((more == true));
        }
    }
    
    /// <summary>
    /// Fills an LPT the same way XGV fills a YPT: every element or attribute node goes to ZO.
    /// </summary>
    internal class IGV : RO<LPT> {
        
        private ZO baseReader;
        
        public IGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static IGV SB(string elementName) {
            IGV instance = FO.B<IGV>(elementName);
            if ((instance == null)) {
                instance = new IGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, LPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    this.baseReader.JB(reader, target);
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
    
    /// <summary>
    /// Fills a GPT. UserConfiguration is read by ZGV into KT, and every other name goes to the ZO
    /// reader.
    /// </summary>
    internal class UGV : RO<GPT> {
        
        private ZO baseReader;

        /// <summary>
        /// Set from ZGV.SB each time a UserConfiguration element is found.
        /// </summary>
        private ZGV configurationReader;
        
        public UGV(string elementName) : 
        base(elementName) {
            this.baseReader = ZO.SB(null);
        }
        
        public static UGV SB(string elementName) {
            UGV instance = FO.B<UGV>(elementName);
            if ((instance == null)) {
                instance = new UGV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        
        public override void JB(XmlReader reader, GPT target) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            do {
                if ((((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) 
                            == true)) {
                    switch (reader.LocalName) {
                        case "UserConfiguration":
                            this.configurationReader = ZGV.SB("UserConfiguration");
                            // UserConfiguration is read on its own subtree, and a repeated one
                            // overwrites KT.
                            target.KT = this.configurationReader.JB(reader.ReadSubtree());
                            this.QB(reader, "UserConfiguration");
                            break;
                        default:
                            // Unlisted names, including ones the ZO reader may not handle, are
                            // passed on here with the same target.
                            this.baseReader.JB(reader, target);
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
            }
            while ((this.FB(reader) == true));
        }
    }
}
