/*
 * Fills in-memory objects from XML by streaming through an XmlReader, with one reader class per
 * object type, and most of them choose what to do by the LocalName of element and attribute nodes.
 * Readers nest: when a parent meets a known child element, it hands a subtree reader to the
 * matching child reader and stores what comes back. A rule set flows from WON through JON into
 * LON, AON, VON, KON, RON and HON, while wrapper readers such as CON, GON, PON, FON, YON and SON
 * collect arrays of child results. Names a class does not handle go to the base reader it took
 * from TON.HC, IM.HC or MON.HC in its constructor, with the value cast to the base type, so
 * inherited fields are filled in the same pass. Each class gets instances through its static HC,
 * which returns what BM.A gives for an element name and only builds and hands a new instance to
 * BM.V when that is null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Exchange {
    /// <summary>
    /// Reads the object holding Rules, InternalDomains and RefreshInterval. Every other element or
    /// attribute name goes to the TON reader, so the inherited FHX part of the same value is filled
    /// during the same loop.
    /// </summary>
    internal class WON : EM<YHX> {
        /// <summary>
        /// Set once in the constructor and used by every XC call on this instance, only from the
        /// default branch.
        /// </summary>
        private TON baseReader;
        /// <summary>
        /// Overwritten with JON.HC("Rule") each time a Rule element is met, so between calls it
        /// holds only the last instance fetched.
        /// </summary>
        private JON ruleReader;
        /// <summary>
        /// Refetched through OON.HC("Domain") for each Domain element, in the same way as
        /// ruleReader.
        /// </summary>
        private OON domainReader;
        /// <summary>
        /// Passes null as the element name to TON.HC; the reader it returns only ever sees nodes
        /// whose names this class does not match itself.
        /// </summary>
        public WON(string elementName) : base(elementName) {
            baseReader = TON.HC(null);
        }
        /// <summary>
        /// Returns the instance BM.A yields for elementName. Only when that is null is a new WON
        /// built with that name and passed to BM.V before being returned. Every reader class below
        /// repeats this pattern with its own type.
        /// </summary>
        public static WON HC(string elementName) {
            WON instance = BM.A<WON>(elementName);
            if (instance == null) {
                instance = new WON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        /// <summary>
        /// Fills value in place from the reader's current position. The WC test and optional JC
        /// call come first, then each node is examined in a do-while loop that ends when VC returns
        /// false.
        /// </summary>
        public override void XC(System.Xml.XmlReader reader, YHX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                // Attributes are matched by LocalName just like elements, so an attribute and a
                // child element with the same local name take the same branch.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Rules":
                        // The Rules element gets its own subtree reader, and AC, the inner switch
                        // and JC all work on it, so the walk over Rule children stays inside the
                        // Rules element.
                        System.Xml.XmlReader rulesReader = reader.ReadSubtree();
                        // A new list is built for each Rules element, so R is replaced rather than
                        // appended to. A second Rules element keeps only its own rules, and a
                        // Rules element with no Rule children leaves R as a zero-length array.
                        System.Collections.Generic.List<QHX> rules = new System.Collections.Generic.List<QHX>();
                        while (AC(rulesReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                switch (rulesReader.LocalName) {
                                case "Rule":
                                    ruleReader = JON.HC("Rule");
                                    // Each Rule gets a further subtree reader, and the result of
                                    // JON's one-argument XC on it is added, so rules keep their
                                    // document order.
                                    rules.Add(ruleReader.XC(rulesReader.ReadSubtree()));
                                    // LC receives the outer reader and the child name after the
                                    // child subtree has been read, and before JC moves the Rules
                                    // reader on; keep this order when adding cases.
                                    LC(reader, "Rule");
                                    break;
                                }
                            }
                            // JC runs on the Rules subtree reader on every pass of the while loop,
                            // whether or not the node was a Rule.
                            JC(rulesReader);
                        }
                        // With three Rule children, R becomes a three-element array in the order
                        // the rules appeared.
                        value.R = rules.ToArray();
                        break;
                    case "InternalDomains":
                        // Built like the Rules branch: a subtree reader for InternalDomains and a
                        // fresh list, with OON reading each Domain child.
                        System.Xml.XmlReader domainsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<ZHX> domains = new System.Collections.Generic.List<ZHX>();
                        while (AC(domainsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                switch (domainsReader.LocalName) {
                                case "Domain":
                                    domainReader = OON.HC("Domain");
                                    domains.Add(domainReader.XC(domainsReader.ReadSubtree()));
                                    // Same ordering as for Rule: LC on the outer reader after the
                                    // Domain subtree is read.
                                    LC(reader, "Domain");
                                    break;
                                }
                            }
                            JC(domainsReader);
                        }
                        // As with R, L gets a fresh array for each InternalDomains element,
                        // zero-length when it has no Domain children.
                        value.L = domains.ToArray();
                        break;
                    case "RefreshInterval":
                        // The content is read as an xs:int, so text of 30 gives U = 30, while
                        // non-numeric text or a value outside the Int32 range makes the call
                        // throw.
                        value.U = reader.ReadContentAsInt();
                        break;
                    default:
                        // Unmatched names go to TON with value cast to FHX. The same reader is
                        // passed unchanged, so TON sees the same current node.
                        baseReader.XC(reader, (FHX)value);
                        break;
                    }
                }
                // JC runs at the end of an iteration only when OC is true, before VC decides
                // whether the loop continues; every reader below ends its iteration the same way.
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Reads one rule. Condition and Action become nested objects through LON and RON, while Name,
    /// UserOverridable and Priority are scalar content. Names outside these five are skipped, since
    /// there is no base reader or default branch.
    /// </summary>
    internal class JON : EM<QHX> {
        /// <summary>
        /// Refetched with LON.HC("Condition") before each use.
        /// </summary>
        private LON conditionReader;
        private RON actionReader;
        public JON(string elementName) : base(elementName) {
        }
        public static JON HC(string elementName) {
            JON instance = BM.A<JON>(elementName);
            if (instance == null) {
                instance = new JON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, QHX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Condition":
                        conditionReader = LON.HC("Condition");
                        // D holds the Condition result; a second Condition element in the same
                        // rule overwrites the first.
                        value.D = conditionReader.XC(reader.ReadSubtree());
                        LC(reader, "Condition");
                        break;
                    case "Action":
                        actionReader = RON.HC("Action");
                        // The RON result for the Action subtree replaces N in the same way.
                        value.N = actionReader.XC(reader.ReadSubtree());
                        LC(reader, "Action");
                        break;
                    case "Name":
                        value.T = reader.ReadContentAsString();
                        break;
                    case "UserOverridable":
                        // The content is read as xs:boolean, so true, false, 1 and 0 are accepted
                        // and other text throws.
                        value.O = reader.ReadContentAsBoolean();
                        break;
                    case "Priority":
                        // Priority is read as xs:int, with the same failure on non-numeric or
                        // out-of-range text as RefreshInterval.
                        value.J = reader.ReadContentAsInt();
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Reads a condition that holds a single choice. Each recognised element sets D to its content
    /// and N to the matching ItemChoiceType tag, so if several recognised elements appear, the last
    /// one decides both.
    /// </summary>
    internal class LON : EM<IHX> {
        /// <summary>
        /// The three reader fields are refetched with their element names just before use and keep
        /// no other state.
        /// </summary>
        private VON recipientIsReader;
        private KON senderDepartmentsReader;
        private AON andReader;
        public LON(string elementName) : base(elementName) {
        }
        public static LON HC(string elementName) {
            LON instance = BM.A<LON>(elementName);
            if (instance == null) {
                instance = new LON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, IHX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "RecipientIs":
                        recipientIsReader = VON.HC("RecipientIs");
                        // The VON result for RecipientIs goes into D; N is then set to RecipientIs
                        // so the pair describes the same element.
                        value.D = recipientIsReader.XC(reader.ReadSubtree());
                        LC(reader, "RecipientIs");
                        // Code reading D must check N first to know which reader produced the
                        // object stored there.
                        value.N = ItemChoiceType.RecipientIs;
                        break;
                    case "SenderDepartments":
                        senderDepartmentsReader = KON.HC("SenderDepartments");
                        // SenderDepartments is handled like RecipientIs but through KON, with the
                        // tag set to SenderDepartments.
                        value.D = senderDepartmentsReader.XC(reader.ReadSubtree());
                        LC(reader, "SenderDepartments");
                        value.N = ItemChoiceType.SenderDepartments;
                        break;
                    case "True":
                        // An empty True element leaves D and N as they were, unlike AON, which
                        // records an empty string for it.
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        // Read moves to the node after the start tag; for a True element
                        // containing the text x, that node is the text node and D becomes the
                        // string x.
                        reader.Read();
                        string trueValue = reader.Value;
                        value.D = trueValue;
                        value.N = ItemChoiceType.True;
                        break;
                    case "AllInternal":
                        // AllInternal follows the same empty-element rule and text-node read as
                        // True.
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string allInternalValue = reader.Value;
                        value.D = allInternalValue;
                        value.N = ItemChoiceType.AllInternal;
                        break;
                    case "And":
                        andReader = AON.HC("And");
                        // An And element stores the AON result, which itself holds parallel arrays
                        // of choices.
                        value.D = andReader.XC(reader.ReadSubtree());
                        LC(reader, "And");
                        value.N = ItemChoiceType.And;
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Reads an And group. Every recognised child appends one entry to items and one tag to
    /// choices, so D and N grow as parallel arrays, and a nested And is read again through AON.
    /// </summary>
    internal class AON : EM<SHX> {
        /// <summary>
        /// Reader used for nested And groups; it is assigned from AON.HC("And") before each nested
        /// read.
        /// </summary>
        private AON andReader;
        private KON senderDepartmentsReader;
        private VON recipientIsReader;
        public AON(string elementName) : base(elementName) {
        }
        public static AON HC(string elementName) {
            AON instance = BM.A<AON>(elementName);
            if (instance == null) {
                instance = new AON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, SHX value) {
            if (WC(reader)) {
                JC(reader);
            }
            // Existing D entries are copied into the list first, so reading into a value that
            // already has items appends to them. With one item already present and two children
            // read, D ends with three.
            System.Collections.Generic.List<object> items;
            if (value.D == null) {
                items = new System.Collections.Generic.List<object>();
            }
            else {
                items = new System.Collections.Generic.List<object>(value.D);
            }
            // Choices are seeded the same way from N; index i of D matches index i of N only if
            // the two had equal lengths on entry.
            System.Collections.Generic.List<ItemsChoiceType3> choices;
            if (value.N == null) {
                choices = new System.Collections.Generic.List<ItemsChoiceType3>();
            }
            else {
                choices = new System.Collections.Generic.List<ItemsChoiceType3>(value.N);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "And":
                        // HC here is AON's own static method, so nested And elements are read by
                        // this same class at each level, each level collecting its own items.
                        andReader = HC("And");
                        items.Add(andReader.XC(reader.ReadSubtree()));
                        LC(reader, "And");
                        choices.Add(ItemsChoiceType3.And);
                        break;
                    case "SenderDepartments":
                        senderDepartmentsReader = KON.HC("SenderDepartments");
                        // The KON result is appended together with the SenderDepartments tag,
                        // keeping the two lists the same length.
                        items.Add(senderDepartmentsReader.XC(reader.ReadSubtree()));
                        LC(reader, "SenderDepartments");
                        choices.Add(ItemsChoiceType3.SenderDepartments);
                        break;
                    // An empty True element adds an empty item without moving the reader.
                    // Otherwise the text node after the start tag supplies the value.
                    case "True":
                        if (reader.IsEmptyElement) {
                            items.Add(string.Empty);
                            choices.Add(ItemsChoiceType3.True);
                            break;
                        }
                        reader.Read();
                        string trueValue = reader.Value;
                        items.Add(trueValue);
                        choices.Add(ItemsChoiceType3.True);
                        break;
                    case "RecipientIs":
                        recipientIsReader = VON.HC("RecipientIs");
                        // The VON result for RecipientIs is appended with its tag in the same way.
                        items.Add(recipientIsReader.XC(reader.ReadSubtree()));
                        LC(reader, "RecipientIs");
                        choices.Add(ItemsChoiceType3.RecipientIs);
                        break;
                    // Handled like True: an empty element gives an empty-string item, otherwise
                    // the value of the node after the start tag.
                    case "AllInternal":
                        if (reader.IsEmptyElement) {
                            items.Add(string.Empty);
                            choices.Add(ItemsChoiceType3.AllInternal);
                            break;
                        }
                        reader.Read();
                        string allInternalValue = reader.Value;
                        items.Add(allInternalValue);
                        choices.Add(ItemsChoiceType3.AllInternal);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
            // D and N are assigned only after the loop, so if a child read throws partway, value
            // keeps its previous arrays. For an And holding an empty True and an AllInternal with
            // text y, D ends as an empty string and y, tagged True and AllInternal.
            value.D = items.ToArray();
            value.N = choices.ToArray();
        }
    }
    /// <summary>
    /// Collects the text of each Value child into the string array D, appending to any strings D
    /// already held.
    /// </summary>
    internal class VON : EM<DUX> {
        public VON(string elementName) : base(elementName) {
        }
        public static VON HC(string elementName) {
            VON instance = BM.A<VON>(elementName);
            if (instance == null) {
                instance = new VON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, DUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            // Seeded from an existing D, so a second XC call on the same value adds to the earlier
            // strings.
            System.Collections.Generic.List<string> values;
            if (value.D == null) {
                values = new System.Collections.Generic.List<string>();
            }
            else {
                values = new System.Collections.Generic.List<string>(value.D);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Value":
                        // Read steps from the Value start tag to the next node, and that node's
                        // Value is added; for a Value element containing a, that is the string a.
                        reader.Read();
                        string text = reader.Value;
                        values.Add(text);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
            // Two Value children read into a value whose D was null leave D as a two-element
            // array.
            value.D = values.ToArray();
        }
    }
    /// <summary>
    /// Gathers Value texts into NUX.D exactly as VON does for DUX.D, including appending to
    /// existing entries.
    /// </summary>
    internal class KON : EM<NUX> {
        public KON(string elementName) : base(elementName) {
        }
        public static KON HC(string elementName) {
            KON instance = BM.A<KON>(elementName);
            if (instance == null) {
                instance = new KON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, NUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            System.Collections.Generic.List<string> values;
            if (value.D == null) {
                values = new System.Collections.Generic.List<string>();
            }
            else {
                values = new System.Collections.Generic.List<string>(value.D);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Value":
                        // Reads the node after the Value start tag, as in VON.
                        reader.Read();
                        string text = reader.Value;
                        values.Add(text);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
            value.D = values.ToArray();
        }
    }
    /// <summary>
    /// Reads an action. Each Argument becomes an HON result appended to D, and the Name text is
    /// passed to WYN.D, whose result is stored in N.
    /// </summary>
    internal class RON : EM<TUX> {
        private HON argumentReader;
        public RON(string elementName) : base(elementName) {
        }
        public static RON HC(string elementName) {
            RON instance = BM.A<RON>(elementName);
            if (instance == null) {
                instance = new RON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, TUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            // Seeded from any existing D, so arguments accumulate across calls on the same value.
            System.Collections.Generic.List<XUX> arguments;
            if (value.D == null) {
                arguments = new System.Collections.Generic.List<XUX>();
            }
            else {
                arguments = new System.Collections.Generic.List<XUX>(value.D);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Argument":
                        argumentReader = HON.HC("Argument");
                        // The HON result for each Argument subtree is appended in document order,
                        // followed by LC on the outer reader.
                        arguments.Add(argumentReader.XC(reader.ReadSubtree()));
                        LC(reader, "Argument");
                        break;
                    case "Name":
                        System.String name = reader.ReadContentAsString();
                        // WYN.D's result replaces N; when the Name element is missing, N keeps its
                        // earlier value.
                        value.N = WYN.D(name);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
            // Assigned after the loop, so a throw while reading an argument leaves D unchanged.
            value.D = arguments.ToArray();
        }
    }
    /// <summary>
    /// Reads one argument: the content of a Value child becomes D, and a later Value overwrites an
    /// earlier one.
    /// </summary>
    internal class HON : EM<XUX> {
        public HON(string elementName) : base(elementName) {
        }
        public static HON HC(string elementName) {
            HON instance = BM.A<HON>(elementName);
            if (instance == null) {
                instance = new HON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, XUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Value":
                        value.D = reader.ReadContentAsString();
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Reads UmEnabled, PlayOnPhoneDialString and PlayOnPhoneEnabled from the node after each start
    /// tag. Other names go to the TON reader with value cast to FHX.
    /// </summary>
    internal class UON : EM<OUX> {
        private TON baseReader;
        public UON(string elementName) : base(elementName) {
            baseReader = TON.HC(null);
        }
        public static UON HC(string elementName) {
            UON instance = BM.A<UON>(elementName);
            if (instance == null) {
                instance = new UON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, OUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "UmEnabled":
                        // An empty element skips the field, leaving B at whatever it held before.
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string umEnabled = reader.Value;
                        // Convert.ToBoolean on a string accepts true or false in any letter case,
                        // with surrounding white space, and throws FormatException on other text
                        // such as 1.
                        value.B = System.Convert.ToBoolean(umEnabled);
                        break;
                    case "PlayOnPhoneDialString":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string dialString = reader.Value;
                        // The dial string is stored as read, with no parsing.
                        value.C = dialString;
                        break;
                    case "PlayOnPhoneEnabled":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string playOnPhoneEnabled = reader.Value;
                        // Parsed the same way as UmEnabled, into M; an empty element leaves M
                        // unchanged.
                        value.M = System.Convert.ToBoolean(playOnPhoneEnabled);
                        break;
                    default:
                        baseReader.XC(reader, (FHX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Collects XmlElement results from the ZM reader into D, appending to any elements D already
    /// held.
    /// </summary>
    internal class BON : EM<WUX> {
        private ZM elementReader;
        public BON(string elementName) : base(elementName) {
            // ZM.HC gets a null element name, as the base readers in other constructors do.
            elementReader = ZM.HC(null);
        }
        public static BON HC(string elementName) {
            BON instance = BM.A<BON>(elementName);
            if (instance == null) {
                instance = new BON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, WUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            System.Collections.Generic.List<System.Xml.XmlElement> elements;
            if (value.D == null) {
                elements = new System.Collections.Generic.List<System.Xml.XmlElement>();
            }
            else {
                elements = new System.Collections.Generic.List<System.Xml.XmlElement>(value.D);
            }
            do {
                // Unlike the other readers, there is no node-type or LocalName test here: every
                // node the loop stops on is handed to the ZM reader, and its result is added.
                elements.Add(elementReader.XC(reader));
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
            // D is assigned after the loop, so it is untouched if a ZM read throws.
            value.D = elements.ToArray();
        }
    }
    /// <summary>
    /// Reads a response whose ResponseMessages children named
    /// ServiceConfigurationResponseMessageType are read by NON into GT. Every other name goes to
    /// the IM reader with value cast to GXX.
    /// </summary>
    internal class CON : EM<JUX> {
        private IM baseReader;
        private NON responseMessageReader;
        public CON(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static CON HC(string elementName) {
            CON instance = BM.A<CON>(elementName);
            if (instance == null) {
                instance = new CON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, JUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "ResponseMessages":
                        // Subtree walk as in WON's Rules branch: AC, the inner switch and JC
                        // operate on this reader.
                        System.Xml.XmlReader messagesReader = reader.ReadSubtree();
                        System.Collections.Generic.List<EHX> messages = new System.Collections.Generic.List<EHX>();
                        while (AC(messagesReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                switch (messagesReader.LocalName) {
                                case "ServiceConfigurationResponseMessageType":
                                    responseMessageReader = NON.HC("ServiceConfigurationResponseMessageType");
                                    messages.Add(responseMessageReader.XC(messagesReader.ReadSubtree()));
                                    LC(reader, "ServiceConfigurationResponseMessageType");
                                    break;
                                }
                            }
                            JC(messagesReader);
                        }
                        // A fresh array for each ResponseMessages element, zero-length when no
                        // matching child appears.
                        value.GT = messages.ToArray();
                        break;
                    default:
                        // Inherited GXX fields are filled here from the same current node.
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Collects the ItemId children of UpdatedItemIds through OZ into PT and defers every other
    /// name to IM.
    /// </summary>
    internal class GON : EM<LUX> {
        private IM baseReader;
        private OZ itemIdReader;
        public GON(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static GON HC(string elementName) {
            GON instance = BM.A<GON>(elementName);
            if (instance == null) {
                instance = new GON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, LUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "UpdatedItemIds":
                        System.Xml.XmlReader idsReader = reader.ReadSubtree();
                        // A new list for each UpdatedItemIds element, so PT holds only that
                        // element's ids, and an element with none gives a zero-length array.
                        System.Collections.Generic.List<YXX> itemIds = new System.Collections.Generic.List<YXX>();
                        while (AC(idsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                switch (idsReader.LocalName) {
                                case "ItemId":
                                    itemIdReader = OZ.HC("ItemId");
                                    itemIds.Add(itemIdReader.XC(idsReader.ReadSubtree()));
                                    LC(reader, "ItemId");
                                    break;
                                }
                            }
                            JC(idsReader);
                        }
                        value.PT = itemIds.ToArray();
                        break;
                    default:
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Collects the Reminder children of Reminders through EON into ET and defers every other name
    /// to IM.
    /// </summary>
    internal class PON : EM<AUX> {
        private IM baseReader;
        private EON reminderReader;
        public PON(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static PON HC(string elementName) {
            PON instance = BM.A<PON>(elementName);
            if (instance == null) {
                instance = new PON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, AUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Reminders":
                        System.Xml.XmlReader remindersReader = reader.ReadSubtree();
                        System.Collections.Generic.List<VUX> reminders = new System.Collections.Generic.List<VUX>();
                        while (AC(remindersReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                switch (remindersReader.LocalName) {
                                case "Reminder":
                                    reminderReader = EON.HC("Reminder");
                                    reminders.Add(reminderReader.XC(remindersReader.ReadSubtree()));
                                    LC(reader, "Reminder");
                                    break;
                                }
                            }
                            JC(remindersReader);
                        }
                        // Replaced for each Reminders element, in the same order as the Reminder
                        // children.
                        value.ET = reminders.ToArray();
                        break;
                    default:
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Reads one reminder. Text fields take the value of the node after the start tag, date fields
    /// are parsed with round-trip kind, and ItemId and RecurringMasterItemId are both read by OZ
    /// readers.
    /// </summary>
    internal class EON : EM<VUX> {
        /// <summary>
        /// Used for both ItemId and RecurringMasterItemId; each case refetches it with its own
        /// element name just before use.
        /// </summary>
        private OZ itemIdReader;
        public EON(string elementName) : base(elementName) {
        }
        public static EON HC(string elementName) {
            EON instance = BM.A<EON>(elementName);
            if (instance == null) {
                instance = new EON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, VUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Subject":
                        // An empty Subject leaves D as it was rather than setting an empty string;
                        // Location, UID and the date fields behave the same way.
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string subject = reader.Value;
                        value.D = subject;
                        break;
                    case "Location":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string location = reader.Value;
                        value.N = location;
                        break;
                    // XmlConvert.ToDateTime parses with the xs:dateTime rules and throws
                    // FormatException on text it cannot read. The same applies to StartDate and
                    // EndDate.
                    case "ReminderTime":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string reminderTime = reader.Value;
                        // RoundtripKind keeps the zone information: text ending in Z gives a Utc
                        // DateTime, an offset gives a Local one after conversion, and no zone
                        // gives Unspecified.
                        value.T = XmlConvert.ToDateTime(reminderTime,
                            XmlDateTimeSerializationMode.RoundtripKind);
                        break;
                    case "StartDate":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string startDate = reader.Value;
                        value.O = XmlConvert.ToDateTime(startDate,
                            XmlDateTimeSerializationMode.RoundtripKind);
                        break;
                    case "EndDate":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string endDate = reader.Value;
                        value.J = XmlConvert.ToDateTime(endDate,
                            XmlDateTimeSerializationMode.RoundtripKind);
                        break;
                    case "ItemId":
                        itemIdReader = OZ.HC("ItemId");
                        // The OZ result for ItemId goes into L, and the one for
                        // RecurringMasterItemId into A.
                        value.L = itemIdReader.XC(reader.ReadSubtree());
                        LC(reader, "ItemId");
                        break;
                    case "RecurringMasterItemId":
                        itemIdReader = OZ.HC("RecurringMasterItemId");
                        value.A = itemIdReader.XC(reader.ReadSubtree());
                        LC(reader, "RecurringMasterItemId");
                        break;
                    case "ReminderGroup":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string reminderGroup = reader.Value;
                        // JYN.D's result goes into V and R is set to true. R is set only here, so
                        // when ReminderGroup is missing or empty, R keeps its prior value.
                        value.V = JYN.D(reminderGroup);
                        value.R = true;
                        break;
                    case "UID":
                        if (reader.IsEmptyElement) {
                            break;
                        }
                        reader.Read();
                        string uid = reader.Value;
                        value.U = uid;
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Collects the Room children of Rooms through ZON into FT and defers every other name to IM.
    /// </summary>
    internal class FON : EM<KUX> {
        private IM baseReader;
        private ZON roomReader;
        public FON(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static FON HC(string elementName) {
            FON instance = BM.A<FON>(elementName);
            if (instance == null) {
                instance = new FON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, KUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Rooms":
                        System.Xml.XmlReader roomsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<HUX> rooms = new System.Collections.Generic.List<HUX>();
                        while (AC(roomsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                switch (roomsReader.LocalName) {
                                case "Room":
                                    roomReader = ZON.HC("Room");
                                    rooms.Add(roomReader.XC(roomsReader.ReadSubtree()));
                                    LC(reader, "Room");
                                    break;
                                }
                            }
                            JC(roomsReader);
                        }
                        // A fresh array for each Rooms element, in document order.
                        value.FT = rooms.ToArray();
                        break;
                    default:
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Reads only an Id child, through NQ, into D; every other name is skipped, since there is no
    /// base reader.
    /// </summary>
    internal class MON : EM<RUX> {
        private NQ idReader;
        public MON(string elementName) : base(elementName) {
        }
        public static MON HC(string elementName) {
            MON instance = BM.A<MON>(elementName);
            if (instance == null) {
                instance = new MON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, RUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "Id":
                        idReader = NQ.HC("Id");
                        value.D = idReader.XC(reader.ReadSubtree());
                        LC(reader, "Id");
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Has no names of its own: every element or attribute goes to the MON reader with value cast
    /// to RUX, so Id is the only field read.
    /// </summary>
    internal class ZON : EM<HUX> {
        private MON baseReader;
        public ZON(string elementName) : base(elementName) {
            // MON.HC is called with a null element name.
            baseReader = MON.HC(null);
        }
        public static ZON HC(string elementName) {
            ZON instance = BM.A<ZON>(elementName);
            if (instance == null) {
                instance = new ZON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, HUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    default:
                        baseReader.XC(reader, (RUX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Collects the Address children of RoomLists through NQ into MT and defers every other name to
    /// IM.
    /// </summary>
    internal class YON : EM<UUX> {
        private IM baseReader;
        private NQ addressReader;
        public YON(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static YON HC(string elementName) {
            YON instance = BM.A<YON>(elementName);
            if (instance == null) {
                instance = new YON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, UUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "RoomLists":
                        System.Xml.XmlReader roomListsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<FWX> addresses = new System.Collections.Generic.List<FWX>();
                        while (AC(roomListsReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                switch (roomListsReader.LocalName) {
                                case "Address":
                                    addressReader = NQ.HC("Address");
                                    addresses.Add(addressReader.XC(roomListsReader.ReadSubtree()));
                                    LC(reader, "Address");
                                    break;
                                }
                            }
                            JC(roomListsReader);
                        }
                        // Replaced for each RoomLists element, zero-length when it has no Address
                        // children.
                        value.MT = addresses.ToArray();
                        break;
                    default:
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Adds no fields: every element or attribute is handed to the IM reader with value cast to
    /// GXX.
    /// </summary>
    internal class QON : EM<BUX> {
        private IM baseReader;
        public QON(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static QON HC(string elementName) {
            QON instance = BM.A<QON>(elementName);
            if (instance == null) {
                instance = new QON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, BUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    default:
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Like QON, passes every element or attribute of a CUX value to IM, cast to GXX.
    /// </summary>
    internal class ION : EM<CUX> {
        private IM baseReader;
        public ION(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static ION HC(string elementName) {
            ION instance = BM.A<ION>(elementName);
            if (instance == null) {
                instance = new ION(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, CUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    default:
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
    /// <summary>
    /// Reads a UserConfiguration child through DWN into ZT and defers every other name to IM.
    /// </summary>
    internal class SON : EM<GUX> {
        private IM baseReader;
        private DWN userConfigurationReader;
        public SON(string elementName) : base(elementName) {
            baseReader = IM.HC(null);
        }
        public static SON HC(string elementName) {
            SON instance = BM.A<SON>(elementName);
            if (instance == null) {
                instance = new SON(elementName);
                BM.V(instance);
            }
            return instance;
        }
        public override void XC(System.Xml.XmlReader reader, GUX value) {
            if (WC(reader)) {
                JC(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "UserConfiguration":
                        userConfigurationReader = DWN.HC("UserConfiguration");
                        // A second UserConfiguration element overwrites the first, since ZT holds
                        // a single result.
                        value.ZT = userConfigurationReader.XC(reader.ReadSubtree());
                        LC(reader, "UserConfiguration");
                        break;
                    default:
                        baseReader.XC(reader, (GXX)value);
                        break;
                    }
                }
                if (OC) {
                    JC(reader);
                }
            } while (VC(reader));
        }
    }
}
