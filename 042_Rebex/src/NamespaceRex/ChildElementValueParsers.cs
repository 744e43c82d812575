/*
 * Parses response XML into result structures through small parser classes. FromName gets or
 * creates each parser and keeps it in ParserTable under an element local name. Every Parse follows
 * one walk: a NotifyReadStart check that may call SkipNodes, then a do-while over the current node
 * and its siblings, advanced by MoveToNextSibling, that dispatches on LocalName for element and
 * attribute nodes. Simple values are read in place, while nested structures go to another parser
 * through ReadSubtree, followed by NotifyReadEnd with the same literal name. Names a parser does
 * not match are handed, with the same result object, to a shared fallback parser such as
 * Element_MessageType or Aggregate_ItemIdCommon. Parser-typed fields cache parser instances, so
 * every parse reaching the same cached parser shares them.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace NamespaceRex
{
    /// <summary>
    /// Fills StructureRxa from a node sequence in which only the name ResponseMessage is
    /// recognised. Its content is parsed by the Element_MessageType registered under that name and
    /// stored in FieldXxx2. Any other element or attribute passes without effect.
    /// </summary>
    internal class Value_ResponseMessage : XmlElementParser<StructureRxa>
    {
        /// <summary>
        /// Overwritten on every ResponseMessage match with the parser ParserTable returns for that
        /// name. It caches a lookup and holds no per-parse state.
        /// </summary>
        private Element_MessageType elementResponseMessage;
        /// <summary>
        /// Returns the parser ParserTable already holds for localName. Only when that lookup gives
        /// null is a new instance built and registered, so the next call with the same name finds
        /// it. Every FromName in this file follows this get-or-create pattern.
        /// </summary>
        public static Value_ResponseMessage FromName(string localName)
        {
            Value_ResponseMessage obj = ParserTable.GetParser<Value_ResponseMessage>(localName);
            if (obj == null)
            {
                obj = new Value_ResponseMessage(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Value_ResponseMessage(string localName) : base(localName)
        {
        }
        /// <summary>
        /// Checks the node the reader is on at entry once before any sibling step, because the loop
        /// is a do-while. The walk ends only when MoveToNextSibling returns false.
        /// </summary>
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureRxa result)
        {
            // When NotifyReadStart returns true, SkipNodes runs once before the first node is
            // examined. This happens ahead of the sibling loop in every parser here.
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                // Attribute nodes pass this test as well as elements, so a name can match either
                // form. Text, whitespace and other node types fall straight through to the skip
                // step.
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    if ((xmlReader.LocalName == "ResponseMessage"))
                    {
                        this.elementResponseMessage = Element_MessageType.FromName("ResponseMessage");
                        // ReadSubtree gives the child parser a reader limited to this element and
                        // its descendants. The value that the single-argument Parse returns
                        // replaces whatever FieldXxx2 held, so a second ResponseMessage sibling
                        // overwrites the first.
                        result.FieldXxx2 = this.elementResponseMessage.Parse(xmlReader.ReadSubtree());
                        NotifyReadEnd(xmlReader, "ResponseMessage");
                    }
                }
                // KeepStructureRyx is read on every pass of the loop. When it is set, SkipNodes
                // runs after the node is handled and before the sibling step, whether or not the
                // name matched.
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads the common message fields into StructureHyl and is the fallback for several other
    /// parsers, which pass it the names they do not handle. Three fields come from the text node
    /// after the element. ResponseClass comes through ReadContentAsString, and MessageXml is
    /// delegated to Aggregate_MessageXml. Names outside these five are ignored.
    /// </summary>
    internal class Element_MessageType : XmlElementParser<StructureHyl>
    {
        /// <summary>
        /// Refetched by name each time a MessageXml node is met, then left holding that instance.
        /// </summary>
        private Aggregate_MessageXml aggregateMessageXml;
        public static Element_MessageType FromName(string localName)
        {
            Element_MessageType obj = ParserTable.GetParser<Element_MessageType>(localName);
            if (obj == null)
            {
                obj = new Element_MessageType(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Element_MessageType(string localName) : base(localName)
        {
        }
        /// <summary>
        /// Takes the same walk as the other parsers. Each switch case writes only its own field, so
        /// fields for names that never appear keep whatever the result object already held.
        /// </summary>
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureHyl result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        // For a non-empty element the reader moves one node forward and takes that
                        // node's Value. With <MessageText>hello</MessageText> the next node is the
                        // text node, so FieldXxx00 becomes "hello". With
                        // <MessageText></MessageText> it is the end tag, whose Value is the empty
                        // string. A self-closing element is skipped and leaves the field
                        // unchanged.
                        case "MessageText":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueMessageText23 = xmlReader.Value;
                                result.FieldXxx00 = valueMessageText23;
                            }
                            break;
                        // Uses the same in-place read as MessageText. FieldXxx0x turns true only
                        // on this path, so a self-closing ResponseCode leaves both the string and
                        // the flag as they were.
                        case "ResponseCode":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueResponseCode24 = xmlReader.Value;
                                result.FieldXxx01 = valueResponseCode24;
                                result.FieldXxx0x = true;
                            }
                            break;
                        case "DescriptiveLinkKey":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueDescriptiveLinkKey25 = xmlReader.Value;
                                // Convert.ToInt32 parses with current-culture rules, so "42" gives
                                // 42. Empty text from <DescriptiveLinkKey></DescriptiveLinkKey>
                                // throws FormatException, and a value outside the int range throws
                                // OverflowException. Either exception is thrown before the flag on
                                // the next line is set.
                                result.FieldXxx2 = global::System.Convert.ToInt32(valueDescriptiveLinkKey25);
                                result.FieldXxx20 = true;
                            }
                            break;
                        case "MessageXml":
                            this.aggregateMessageXml = Aggregate_MessageXml.FromName("MessageXml");
                            // FieldXxx10 receives whatever the aggregate parser returns for this
                            // subtree. NotifyReadEnd follows with the same literal name.
                            result.FieldXxx10 = this.aggregateMessageXml.Parse(xmlReader.ReadSubtree());
                            NotifyReadEnd(xmlReader, "MessageXml");
                            break;
                        case "ResponseClass":
                            // This case has no empty-element check. ReadContentAsString reads the
                            // current node's text content, which for an attribute node is the
                            // attribute value. Enumerable_ResponseClassType.FromValue then maps
                            // that string.
                            string stringDc = xmlReader.ReadContentAsString();
                            result.FieldXxx1 = Enumerable_ResponseClassType.FromValue(stringDc);
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Collects the element children under MessageXml as XmlElement objects, reading each one with
    /// Sequence_XmlElements, and stores them as an array in StructureNrxb. It does not dispatch on
    /// names, and it does not collect attribute nodes.
    /// </summary>
    internal class Aggregate_MessageXml : XmlElementParser<StructureNrxb>
    {
        /// <summary>
        /// Set once in the constructor and reused for every child element of every parse.
        /// </summary>
        private Sequence_XmlElements sequenceXmlElements;
        public static Aggregate_MessageXml FromName(string localName)
        {
            Aggregate_MessageXml obj = ParserTable.GetParser<Aggregate_MessageXml>(localName);
            if (obj == null)
            {
                obj = new Aggregate_MessageXml(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Aggregate_MessageXml(string localName) : base(localName)
        {
            // Resolved at construction under the null name, so building this parser can also
            // create and register a Sequence_XmlElements if ParserTable has none under that key.
            sequenceXmlElements = Sequence_XmlElements.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureNrxb result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            // Copies an existing array in FieldXxx0 into the list, so new elements are appended
            // rather than replacing it. For example, a result already holding 2 elements that
            // meets 3 more children ends with 5, with the original 2 first.
            List<XmlElement> elementList;
            if ((result.FieldXxx0 == null))
            {
                elementList = new List<XmlElement>();
            }
            else
            {
                elementList = new List<XmlElement>(result.FieldXxx0);
            }
            do
            {
                if ((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element))
                {
                    // Only Element nodes are read into the list. Text, whitespace and comment
                    // nodes between children are passed over.
                    elementList.Add(sequenceXmlElements.ReadElement(xmlReader));
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
            // The array is written back even when no child was found. A null FieldXxx0 therefore
            // becomes an empty array, and an existing array becomes an equal copy.
            result.FieldXxx0 = elementList.ToArray();
        }
    }
    /// <summary>
    /// Fills StructureNlk with six named values: three booleans via Convert.ToBoolean, one state
    /// via FieldEnabledState.FromValue, bytes decoded from Base64, and a plain string. Every other
    /// element or attribute goes to the cached Element_MessageType together with this same result
    /// object.
    /// </summary>
    internal class RequestServerVersion : XmlElementParser<StructureNlk>
    {
        private Element_MessageType elementMessageType;
        public static RequestServerVersion FromName(string localName)
        {
            RequestServerVersion obj = ParserTable.GetParser<RequestServerVersion>(localName);
            if (obj == null)
            {
                obj = new RequestServerVersion(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public RequestServerVersion(string localName) : base(localName)
        {
            // The fallback parser is fixed here under the null name. Unlike the named lookups made
            // inside Parse methods, it is not refetched while parsing.
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureNlk result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "IsOOF":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueIsOOF27 = xmlReader.Value;
                                // Convert.ToBoolean accepts only "true" or "false", ignoring case
                                // and surrounding whitespace. Text such as "1" or "0", or the
                                // empty text of <IsOOF></IsOOF>, throws FormatException.
                                result.FieldXxx01 = global::System.Convert.ToBoolean(valueIsOOF27);
                            }
                            break;
                        case "IsTranscriptionEnabledInMailboxConfig":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueIsTranscriptionEnabledInMailboxConfig28 = xmlReader.Value;
                                // Hands the raw text to FieldEnabledState.FromValue, which decides
                                // how each value maps.
                                result.FieldXxx0 = FieldEnabledState.FromValue(valueIsTranscriptionEnabledInMailboxConfig28);
                            }
                            break;
                        case "IsMailboxQuotaExceeded":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueIsMailboxQuotaExceeded29 = xmlReader.Value;
                                result.FieldXxx020 = global::System.Convert.ToBoolean(valueIsMailboxQuotaExceeded29);
                            }
                            break;
                        case "Greeting":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueGreeting30 = xmlReader.Value;
                                // Greeting text is Base64, so "AQID" decodes to the three bytes 1,
                                // 2 and 3. Invalid Base64 throws FormatException, and empty text
                                // gives a zero-length array.
                                result.FieldXxx02 = global::System.Convert.FromBase64String(valueGreeting30);
                            }
                            break;
                        case "GreetingName":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueGreetingName31 = xmlReader.Value;
                                result.FieldXxx03 = valueGreetingName31;
                            }
                            break;
                        case "TaskTimedOut":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueTaskTimedOut32 = xmlReader.Value;
                                result.FieldXxx21 = global::System.Convert.ToBoolean(valueTaskTimedOut32);
                            }
                            break;
                        // Passes the reader still positioned on the unmatched node. The fallback's
                        // own do-while keeps calling MoveToNextSibling on this same reader until
                        // it returns false, so control returns here only after that walk has
                        // ended.
                        default:
                            elementMessageType.Parse(xmlReader, result);
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Fills StructureSoi. A ClientIntent element or attribute is parsed by an Aggregate_Intent
    /// into FieldXxx0x. Every other name goes to the cached Element_MessageType with the same
    /// result.
    /// </summary>
    internal class Value_ClientIntent : XmlElementParser<StructureSoi>
    {
        private Element_MessageType elementMessageType;
        /// <summary>
        /// Stays null until the first ClientIntent match assigns it, unlike elementMessageType,
        /// which the constructor sets.
        /// </summary>
        private Aggregate_Intent aggregateIntent;
        public static Value_ClientIntent FromName(string localName)
        {
            Value_ClientIntent obj = ParserTable.GetParser<Value_ClientIntent>(localName);
            if (obj == null)
            {
                obj = new Value_ClientIntent(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Value_ClientIntent(string localName) : base(localName)
        {
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureSoi result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    if ((xmlReader.LocalName == "ClientIntent"))
                    {
                        this.aggregateIntent = Aggregate_Intent.FromName("ClientIntent");
                        result.FieldXxx0x = this.aggregateIntent.Parse(xmlReader.ReadSubtree());
                        NotifyReadEnd(xmlReader, "ClientIntent");
                    }
                    else
                    {
                        elementMessageType.Parse(xmlReader, result);
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads StructureJwq. ItemId goes through Element_ItemId on a subtree reader, Intent and
    /// ItemVersion through Convert.ToInt32, WouldRepair through Convert.ToBoolean, and
    /// PredictedAction through EnumPredictedActionType.FromValue plus a flag. Names outside these
    /// five are ignored.
    /// </summary>
    internal class Aggregate_Intent : XmlElementParser<StructureJwq>
    {
        private Element_ItemId elementItemId;
        public static Aggregate_Intent FromName(string localName)
        {
            Aggregate_Intent obj = ParserTable.GetParser<Aggregate_Intent>(localName);
            if (obj == null)
            {
                obj = new Aggregate_Intent(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Aggregate_Intent(string localName) : base(localName)
        {
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureJwq result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "ItemId":
                            // Looked up under the literal name ItemId on each match and stored in
                            // the field, replacing the previous instance.
                            this.elementItemId = Element_ItemId.FromName("ItemId");
                            result.FieldXxx1 = this.elementItemId.Parse(xmlReader.ReadSubtree());
                            NotifyReadEnd(xmlReader, "ItemId");
                            break;
                        case "Intent":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueIntent33 = xmlReader.Value;
                                // "7" gives 7. A self-closing Intent leaves FieldXxx00 unchanged,
                                // while <Intent></Intent> yields empty text, which Convert.ToInt32
                                // rejects with FormatException.
                                result.FieldXxx00 = global::System.Convert.ToInt32(valueIntent33);
                            }
                            break;
                        case "ItemVersion":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueItemVersion34 = xmlReader.Value;
                                result.FieldXxx01 = global::System.Convert.ToInt32(valueItemVersion34);
                            }
                            break;
                        case "WouldRepair":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueWouldRepair35 = xmlReader.Value;
                                result.FieldXxx0x = global::System.Convert.ToBoolean(valueWouldRepair35);
                            }
                            break;
                        case "PredictedAction":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valuePredictedAction36 = xmlReader.Value;
                                // FieldXxx1x is set only after FromValue returns, so if the
                                // mapping throws, the flag keeps its earlier value.
                                result.FieldXxx0 = EnumPredictedActionType.FromValue(valuePredictedAction36);
                                result.FieldXxx1x = true;
                            }
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads item identifiers into StructureRlm. Id and ChangeKey are taken with
    /// ReadContentAsString, and any other name goes to the cached Aggregate_ItemIdCommon with the
    /// same result. Aggregate_Intent and Element_Ranges reach it.
    /// </summary>
    internal class Element_ItemId : XmlElementParser<StructureRlm>
    {
        private Aggregate_ItemIdCommon aggregateItemIdCommon;
        public static Element_ItemId FromName(string localName)
        {
            Element_ItemId obj = ParserTable.GetParser<Element_ItemId>(localName);
            if (obj == null)
            {
                obj = new Element_ItemId(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Element_ItemId(string localName) : base(localName)
        {
            aggregateItemIdCommon = Aggregate_ItemIdCommon.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureRlm result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "Id":
                            // ReadContentAsString returns the text content at the current node.
                            // When the reader is on an attribute such as Id="A1", FieldXxx0
                            // becomes "A1".
                            string stringDc1 = xmlReader.ReadContentAsString();
                            result.FieldXxx0 = stringDc1;
                            break;
                        case "ChangeKey":
                            string stringDc2 = xmlReader.ReadContentAsString();
                            result.FieldXxx00 = stringDc2;
                            break;
                        default:
                            aggregateItemIdCommon.Parse(xmlReader, result);
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Serves as the common fallback for the identifier parsers. It derives from
    /// XmlElementParserBase instead of XmlElementParser&lt;T&gt; and declares a plain Parse that
    /// takes ItemIdCommon. Its loop reads no values: after the start check it only applies the
    /// optional SkipNodes on each node until MoveToNextSibling returns false.
    /// </summary>
    internal class Aggregate_ItemIdCommon : XmlElementParserBase
    {
        public static Aggregate_ItemIdCommon FromName(string localName)
        {
            Aggregate_ItemIdCommon obj = ParserTable.GetParser<Aggregate_ItemIdCommon>(localName);
            if (obj == null)
            {
                obj = new Aggregate_ItemIdCommon(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Aggregate_ItemIdCommon(string localName) : base(localName)
        {
        }
        public void Parse(global::System.Xml.XmlReader xmlReader, ItemIdCommon result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Fills StructureHuy the same way Element_ItemId fills its result. OccurrenceId and ChangeKey
    /// are read as strings, and any other name goes to Aggregate_ItemIdCommon.
    /// </summary>
    internal class Element_OccurrenceItemId : XmlElementParser<StructureHuy>
    {
        private Aggregate_ItemIdCommon aggregateItemIdCommon;
        public static Element_OccurrenceItemId FromName(string localName)
        {
            Element_OccurrenceItemId obj = ParserTable.GetParser<Element_OccurrenceItemId>(localName);
            if (obj == null)
            {
                obj = new Element_OccurrenceItemId(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Element_OccurrenceItemId(string localName) : base(localName)
        {
            aggregateItemIdCommon = Aggregate_ItemIdCommon.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureHuy result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "OccurrenceId":
                            string stringDc1 = xmlReader.ReadContentAsString();
                            result.FieldXxx00 = stringDc1;
                            break;
                        case "ChangeKey":
                            string stringDc2 = xmlReader.ReadContentAsString();
                            // ChangeKey lands in FieldXxx0x here but in FieldXxx00 in
                            // Element_ItemId. Each result type has its own field layout.
                            result.FieldXxx0x = stringDc2;
                            break;
                        default:
                            aggregateItemIdCommon.Parse(xmlReader, result);
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Fills StructureLeqc with RecurringMasterId and ChangeKey strings plus an InstanceIndex
    /// integer. Any other name goes to Aggregate_ItemIdCommon.
    /// </summary>
    internal class Element_RecurringMasterItemId : XmlElementParser<StructureLeqc>
    {
        private Aggregate_ItemIdCommon aggregateItemIdCommon;
        public static Element_RecurringMasterItemId FromName(string localName)
        {
            Element_RecurringMasterItemId obj = ParserTable.GetParser<Element_RecurringMasterItemId>(localName);
            if (obj == null)
            {
                obj = new Element_RecurringMasterItemId(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Element_RecurringMasterItemId(string localName) : base(localName)
        {
            aggregateItemIdCommon = Aggregate_ItemIdCommon.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureLeqc result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "RecurringMasterId":
                            string stringDc1 = xmlReader.ReadContentAsString();
                            result.FieldXxx1 = stringDc1;
                            break;
                        case "ChangeKey":
                            string stringDc2 = xmlReader.ReadContentAsString();
                            result.FieldXxx0x = stringDc2;
                            break;
                        case "InstanceIndex":
                            // ReadContentAsInt converts with XML Schema rules instead of culture
                            // rules, so "3" gives 3. Text that is not an integer throws instead of
                            // leaving the field at its old value.
                            int intDc = xmlReader.ReadContentAsInt();
                            result.FieldXxx0 = intDc;
                            break;
                        default:
                            aggregateItemIdCommon.Parse(xmlReader, result);
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Fills StructureOlq with RootItemId and RootItemChangeKey as strings. Any other name goes to
    /// Aggregate_ItemIdCommon.
    /// </summary>
    internal class Element_AttachmentId : XmlElementParser<StructureOlq>
    {
        private Aggregate_ItemIdCommon aggregateItemIdCommon;
        public static Element_AttachmentId FromName(string localName)
        {
            Element_AttachmentId obj = ParserTable.GetParser<Element_AttachmentId>(localName);
            if (obj == null)
            {
                obj = new Element_AttachmentId(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Element_AttachmentId(string localName) : base(localName)
        {
            aggregateItemIdCommon = Aggregate_ItemIdCommon.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureOlq result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "RootItemId":
                            string stringDc1 = xmlReader.ReadContentAsString();
                            result.FieldXxx1 = stringDc1;
                            break;
                        case "RootItemChangeKey":
                            string stringDc2 = xmlReader.ReadContentAsString();
                            result.FieldXxx0x = stringDc2;
                            break;
                        default:
                            aggregateItemIdCommon.Parse(xmlReader, result);
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads only Id into StructureIel.FieldXxx1 and sends every other name to
    /// Aggregate_ItemIdCommon. Value_RootItemId uses it as its own fallback.
    /// </summary>
    internal class ItemChange : XmlElementParser<StructureIel>
    {
        private Aggregate_ItemIdCommon aggregateItemIdCommon;
        public static ItemChange FromName(string localName)
        {
            ItemChange obj = ParserTable.GetParser<ItemChange>(localName);
            if (obj == null)
            {
                obj = new ItemChange(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public ItemChange(string localName) : base(localName)
        {
            aggregateItemIdCommon = Aggregate_ItemIdCommon.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureIel result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    if ((xmlReader.LocalName == "Id"))
                    {
                        string stringDc3 = xmlReader.ReadContentAsString();
                        result.FieldXxx1 = stringDc3;
                    }
                    else
                    {
                        aggregateItemIdCommon.Parse(xmlReader, result);
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads RootItemId and RootItemChangeKey into StructureFen and sends other names to
    /// ItemChange. ItemChange in turn passes anything but Id to Aggregate_ItemIdCommon, giving a
    /// three-level fallback chain over one shared result object.
    /// </summary>
    internal class Value_RootItemId : XmlElementParser<StructureFen>
    {
        private ItemChange itemChange;
        public static Value_RootItemId FromName(string localName)
        {
            Value_RootItemId obj = ParserTable.GetParser<Value_RootItemId>(localName);
            if (obj == null)
            {
                obj = new Value_RootItemId(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Value_RootItemId(string localName) : base(localName)
        {
            // The ItemChange fallback is resolved once at construction under the null name.
            itemChange = ItemChange.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureFen result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "RootItemId":
                            string stringDc6 = xmlReader.ReadContentAsString();
                            result.FieldXxx1 = stringDc6;
                            break;
                        case "RootItemChangeKey":
                            string stringDc7 = xmlReader.ReadContentAsString();
                            result.FieldXxx0 = stringDc7;
                            break;
                        default:
                            itemChange.Parse(xmlReader, result);
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Builds StructureSwr. A Ranges element is read as a list of Range children, each parsed by
    /// Element_Range into a StructureFic. Any other name goes to Element_ItemId with the same
    /// result.
    /// </summary>
    internal class Element_Ranges : XmlElementParser<StructureSwr>
    {
        private Element_ItemId elementItemId;
        /// <summary>
        /// Refetched from ParserTable for each Range child, so after a parse it holds the instance
        /// used for the last one.
        /// </summary>
        private Element_Range elementRange;
        public static Element_Ranges FromName(string localName)
        {
            Element_Ranges obj = ParserTable.GetParser<Element_Ranges>(localName);
            if (obj == null)
            {
                obj = new Element_Ranges(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Element_Ranges(string localName) : base(localName)
        {
            elementItemId = Element_ItemId.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureSwr result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    if ((xmlReader.LocalName == "Ranges"))
                    {
                        // Steps the subtree reader with ReadNextNode and tests
                        // readSubtreeDc1.LocalName for Range. Each Range child gets its own nested
                        // subtree reader, and SkipNodes is applied to readSubtreeDc1 after every
                        // node, whether it matched or not.
                        XmlReader readSubtreeDc1 = xmlReader.ReadSubtree();
                        List<StructureFic> resultRangeList = new List<StructureFic>();
                        while (ReadNextNode(readSubtreeDc1))
                        {
                            if (((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) &&
                                (readSubtreeDc1.LocalName == "Range")))
                            {
                                this.elementRange = Element_Range.FromName("Range");
                                resultRangeList.Add(this.elementRange.Parse(readSubtreeDc1.ReadSubtree()));
                                NotifyReadEnd(xmlReader, "Range");
                            }
                            SkipNodes(readSubtreeDc1);
                        }
                        // Replaces FieldXxx0 outright, without merging the way
                        // Aggregate_MessageXml does. A Ranges element with no Range children
                        // stores an empty array.
                        result.FieldXxx0 = resultRangeList.ToArray();
                    }
                    else
                    {
                        elementItemId.Parse(xmlReader, result);
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads four optional values into StructureFic, each paired with a flag set in the same case,
    /// so the flags show which names appeared.
    /// </summary>
    internal class Element_Range : XmlElementParser<StructureFic>
    {
        public static Element_Range FromName(string localName)
        {
            Element_Range obj = ParserTable.GetParser<Element_Range>(localName);
            if (obj == null)
            {
                obj = new Element_Range(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Element_Range(string localName) : base(localName)
        {
        }
        /// <summary>
        /// The value/flag pairs are Start to FieldXxx2/FieldXxx20, End to FieldXxx21/FieldXxx01,
        /// Count to FieldXxx02/FieldXxx0x, and CompareOriginalStartTime to FieldXxx00/FieldXxx0. A
        /// value that fails to convert throws before its flag is set.
        /// </summary>
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureFic result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "Start":
                            // ReadContentAsDateTime parses the text as an XML Schema date-time.
                            // Text that does not fit that format throws.
                            DateTime dateTimeUtcDc = xmlReader.ReadContentAsDateTime();
                            result.FieldXxx2 = dateTimeUtcDc;
                            result.FieldXxx20 = true;
                            break;
                        case "End":
                            DateTime dateTimeUtcDc2 = xmlReader.ReadContentAsDateTime();
                            result.FieldXxx21 = dateTimeUtcDc2;
                            result.FieldXxx01 = true;
                            break;
                        case "Count":
                            int intDc = xmlReader.ReadContentAsInt();
                            result.FieldXxx02 = intDc;
                            result.FieldXxx0x = true;
                            break;
                        case "CompareOriginalStartTime":
                            // ReadContentAsBoolean follows XML Schema rules, so "1" and "0" are
                            // accepted along with "true" and "false". This differs from the
                            // Convert.ToBoolean calls used for element text elsewhere here.
                            bool boolDc = xmlReader.ReadContentAsBoolean();
                            result.FieldXxx00 = boolDc;
                            result.FieldXxx0 = true;
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Fills StructureJvh. A PinInfo element or attribute is parsed by Aggregate_PinInfo into
    /// FieldXxx0, and every other name goes to Element_MessageType with the same result.
    /// </summary>
    internal class Value_PinInfo : XmlElementParser<StructureJvh>
    {
        private Element_MessageType elementMessageType;
        private Aggregate_PinInfo aggregatePinInfo;
        public static Value_PinInfo FromName(string localName)
        {
            Value_PinInfo obj = ParserTable.GetParser<Value_PinInfo>(localName);
            if (obj == null)
            {
                obj = new Value_PinInfo(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Value_PinInfo(string localName) : base(localName)
        {
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureJvh result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    if ((xmlReader.LocalName == "PinInfo"))
                    {
                        this.aggregatePinInfo = Aggregate_PinInfo.FromName("PinInfo");
                        result.FieldXxx0 = this.aggregatePinInfo.Parse(xmlReader.ReadSubtree());
                        NotifyReadEnd(xmlReader, "PinInfo");
                    }
                    else
                    {
                        elementMessageType.Parse(xmlReader, result);
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads a PIN string and four booleans into StructureFej, each from the text node after a
    /// non-empty element. Other names are ignored.
    /// </summary>
    internal class Aggregate_PinInfo : XmlElementParser<StructureFej>
    {
        public static Aggregate_PinInfo FromName(string localName)
        {
            Aggregate_PinInfo obj = ParserTable.GetParser<Aggregate_PinInfo>(localName);
            if (obj == null)
            {
                obj = new Aggregate_PinInfo(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public Aggregate_PinInfo(string localName) : base(localName)
        {
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureFej result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    global::System.String s = xmlReader.LocalName;
                    switch (s)
                    {
                        case "PIN":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                // Stored as raw text with no conversion. <PIN></PIN> stores the
                                // empty string taken from the end tag's Value.
                                string valuePIN37 = xmlReader.Value;
                                result.FieldXxx0 = valuePIN37;
                            }
                            break;
                        case "IsValid":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueIsValid38 = xmlReader.Value;
                                // Convert.ToBoolean throws FormatException on empty or non-boolean
                                // text. This applies equally to PinExpired, LockedOut and
                                // FirstTimeUser below.
                                result.FieldXxx00 = global::System.Convert.ToBoolean(valueIsValid38);
                            }
                            break;
                        case "PinExpired":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valuePinExpired39 = xmlReader.Value;
                                result.FieldXxx01 = global::System.Convert.ToBoolean(valuePinExpired39);
                            }
                            break;
                        case "LockedOut":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueLockedOut40 = xmlReader.Value;
                                result.FieldXxx0x = global::System.Convert.ToBoolean(valueLockedOut40);
                            }
                            break;
                        case "FirstTimeUser":
                            if (!xmlReader.IsEmptyElement)
                            {
                                xmlReader.Read();
                                string valueFirstTimeUser41 = xmlReader.Value;
                                result.FieldXxx02 = global::System.Convert.ToBoolean(valueFirstTimeUser41);
                            }
                            break;
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads no names of its own. Every element or attribute node is handed to Element_MessageType
    /// with the StructureCih result, so only the message fields can be filled.
    /// </summary>
    internal class VerifyPin : XmlElementParser<StructureCih>
    {
        private Element_MessageType elementMessageType;
        public static VerifyPin FromName(string localName)
        {
            VerifyPin obj = ParserTable.GetParser<VerifyPin>(localName);
            if (obj == null)
            {
                obj = new VerifyPin(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public VerifyPin(string localName) : base(localName)
        {
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureCih result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    string s = xmlReader.LocalName;
                    elementMessageType.Parse(xmlReader, result);
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Mirrors Value_PinInfo for StructureKjh. A PinInfo match is parsed by Aggregate_PinInfo into
    /// FieldXxx0, and all other names go to Element_MessageType.
    /// </summary>
    internal class ResetPin : XmlElementParser<StructureKjh>
    {
        private Element_MessageType elementMessageType;
        /// <summary>
        /// Assigned only when a PinInfo match occurs, and then replaced on each later match.
        /// </summary>
        private Aggregate_PinInfo aggregatePinInfo;
        public static ResetPin FromName(string localName)
        {
            ResetPin obj = ParserTable.GetParser<ResetPin>(localName);
            if (obj == null)
            {
                obj = new ResetPin(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public ResetPin(string localName) : base(localName)
        {
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureKjh result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    if ((xmlReader.LocalName == "PinInfo"))
                    {
                        this.aggregatePinInfo = Aggregate_PinInfo.FromName("PinInfo");
                        result.FieldXxx0 = this.aggregatePinInfo.Parse(xmlReader.ReadSubtree());
                        NotifyReadEnd(xmlReader, "PinInfo");
                    }
                    else
                    {
                        elementMessageType.Parse(xmlReader, result);
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Like VerifyPin, hands every element or attribute node to Element_MessageType with its
    /// StructureHiq result.
    /// </summary>
    internal class ChangePin : XmlElementParser<StructureHiq>
    {
        private Element_MessageType elementMessageType;
        public static ChangePin FromName(string localName)
        {
            ChangePin obj = ParserTable.GetParser<ChangePin>(localName);
            if (obj == null)
            {
                obj = new ChangePin(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public ChangePin(string localName) : base(localName)
        {
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureHiq result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    string s2 = xmlReader.LocalName;
                    elementMessageType.Parse(xmlReader, result);
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Hands every element or attribute node to Element_MessageType with its StructureLiq result,
    /// in the same way as VerifyPin and ChangePin.
    /// </summary>
    internal class GetVoiceMessage : XmlElementParser<StructureLiq>
    {
        private Element_MessageType elementMessageType;
        public static GetVoiceMessage FromName(string localName)
        {
            GetVoiceMessage obj = ParserTable.GetParser<GetVoiceMessage>(localName);
            if (obj == null)
            {
                obj = new GetVoiceMessage(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public GetVoiceMessage(string localName) : base(localName)
        {
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureLiq result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    string s3 = xmlReader.LocalName;
                    elementMessageType.Parse(xmlReader, result);
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
    /// <summary>
    /// Reads StructureHexs. An UMReportRawCountersCollection element becomes an array of
    /// StructureOad, one per UMReportRawCounters child. Other names go to Element_MessageType with
    /// the same result.
    /// </summary>
    internal class UMReportRawCounters : XmlElementParser<StructureHexs>
    {
        private Element_MessageType elementMessageType;
        private Element_UMReportRawCountersCollection elementUMReportRawCountersCollection;
        public static UMReportRawCounters FromName(string localName)
        {
            UMReportRawCounters obj = ParserTable.GetParser<UMReportRawCounters>(localName);
            if (obj == null)
            {
                obj = new UMReportRawCounters(localName);
                ParserTable.Register(obj);
            }
            return obj;
        }
        public UMReportRawCounters(string localName) : base(localName)
        {
            elementMessageType = Element_MessageType.FromName(null);
        }
        public override void Parse(global::System.Xml.XmlReader xmlReader, StructureHexs result)
        {
            if (NotifyReadStart(xmlReader))
            {
                SkipNodes(xmlReader);
            }
            do
            {
                if ((((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) ||
                    (xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute))))
                {
                    if ((xmlReader.LocalName == "UMReportRawCountersCollection"))
                    {
                        // Uses the same nested-subtree loop as Element_Ranges. Each matching child
                        // gets its own subtree reader, and SkipNodes is applied to readSubtreeDc3
                        // after every node.
                        XmlReader readSubtreeDc3 = xmlReader.ReadSubtree();
                        List<StructureOad> resultUMReportRawCountersList = new List<StructureOad>();
                        while (ReadNextNode(readSubtreeDc3))
                        {
                            if (((xmlReader.NodeType == global::System.Xml.XmlNodeType.Element) &&
                                (readSubtreeDc3.LocalName == "UMReportRawCounters")))
                            {
                                // Looked up under the child name UMReportRawCounters rather than
                                // the collection name, and refetched for each child.
                                this.elementUMReportRawCountersCollection = Element_UMReportRawCountersCollection.FromName("UMReportRawCounters");
                                resultUMReportRawCountersList.Add(this.elementUMReportRawCountersCollection.Parse(readSubtreeDc3.ReadSubtree()));
                                NotifyReadEnd(xmlReader, "UMReportRawCounters");
                            }
                            SkipNodes(readSubtreeDc3);
                        }
                        // Replaces FieldXxx00 with a fresh array built from this collection only.
                        // A collection with no matching children stores an empty array.
                        result.FieldXxx00 = resultUMReportRawCountersList.ToArray();
                    }
                    else
                    {
                        elementMessageType.Parse(xmlReader, result);
                    }
                }
                if (KeepStructureRyx)
                {
                    SkipNodes(xmlReader);
                }
            }
            while (MoveToNextSibling(xmlReader));
        }
    }
}
