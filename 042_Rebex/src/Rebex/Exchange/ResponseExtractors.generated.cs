/*
 * Fills response and conversation objects from an XmlReader positioned inside a response. Each
 * class here is an extractor tied to one target type. Its static MH returns an instance, and its
 * FH walks the nodes, switching on each node's local name. Leaf elements are converted with
 * System.Convert or a helper R method and stored in a value field. For most of them a companion
 * boolean is also set to true. List elements get a ReadSubtree reader, and each child is handed to
 * a child extractor fetched through that extractor's own MH. RRR, KRR, JRR and CRR pass names they
 * do not match to a UA extractor. SRR and DRR pass them to JRR, which in turn forwards its own
 * leftovers to UA.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
    /// <summary>
    /// Extractor for a conversation object (GZJ). It recognises about forty element names. Any name
    /// it does not match is left alone rather than forwarded, because unlike most classes here it
    /// has no base extractor.
    /// </summary>
    internal class WRR : PA<GZJ>
    {
        /// <summary>
        /// Holds whichever WL extractor was fetched last. ConversationId and the ItemId cases all
        /// reassign it through WL.MH before use, so its value never carries from one element to the
        /// next.
        /// </summary>
        private WL itemIdExtractor;
        /// <summary>
        /// Reassigned from RL.MH each time a RecurringMasterItemId child appears inside one of the
        /// three id lists.
        /// </summary>
        private RL recurringMasterItemIdExtractor;
        /// <summary>
        /// Reassigned from DL.MH each time a RecurringMasterItemIdRanges child appears inside one
        /// of the three id lists.
        /// </summary>
        private DL recurringMasterItemIdRangesExtractor;
        /// <summary>
        /// Reassigned from KL.MH each time an OccurrenceItemId child appears inside one of the
        /// three id lists.
        /// </summary>
        private KL occurrenceItemIdExtractor;

        /// <summary>
        /// The constructor only passes the name to the base class. WRR has no base extractor to set
        /// up here, unlike the response extractors further down.
        /// </summary>
        public WRR(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets an extractor by name. It first asks AA.N&lt;WRR&gt; for one. Only when that yields
        /// null does it build a new WRR and hand it to AA.A. On a later call with the same name,
        /// the instance returned is whatever AA.N hands back.
        /// </summary>
        public static WRR MH(string name)
        {
            WRR extractor = AA.N<WRR>(name);
            if (extractor == null)
            {
                extractor = new WRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        /// <summary>
        /// Walks the reader and copies each recognised element into the conversation argument,
        /// which the caller supplies and which is filled in place. Values of the wrong shape are
        /// not caught. For example, a non-numeric MessageCount raises FormatException out of this
        /// method, and anything assigned before that point stays assigned.
        /// </summary>
        public override void FH(XmlReader reader, GZJ conversation)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                // Only element and attribute nodes are matched by name. Text, whitespace and end
                // tags skip the switch and go straight to the advance step at the bottom of the
                // loop.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    XmlReader subtree;
                    List<string> strings;
                    List<GIK> ids;
                    // LocalName leaves out any namespace prefix, so "t:Size" and "Size" reach the
                    // same case.
                    switch (reader.LocalName)
                    {
                        case "ConversationId":
                            // The conversation id is read by a separate extractor from a
                            // ReadSubtree reader. That reader is limited to this element and its
                            // descendants, so the child extractor cannot run past the closing tag.
                            itemIdExtractor = WL.MH("ConversationId");
                            conversation.R = itemIdExtractor.FH(reader.ReadSubtree());
                            this.ZH(reader, "ConversationId");
                            break;
                        case "ConversationTopic":
                            // A self-closing element such as <ConversationTopic/> reports
                            // IsEmptyElement and is skipped, leaving the field as it was. An
                            // element written as <ConversationTopic></ConversationTopic> does not
                            // report it: Read then lands on the end tag, whose Value is an empty
                            // string.
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves from the start tag to its first child. For
                                // <ConversationTopic>Weekly sync</ConversationTopic> that child is
                                // the text node, so Value is "Weekly sync".
                                reader.Read();
                                conversation.J = reader.Value;
                            }
                            break;
                        // String-list pattern, used by eight of the list cases. A subtree reader
                        // covers the element, each child named String adds its text, and the list
                        // becomes an array. For
                        // <UniqueRecipients><String>a</String><String>b</String></UniqueRecipients>,
                        // D becomes {"a","b"} in document order.
                        case "UniqueRecipients":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                // Only children whose local name is String are collected. Any
                                // other child still goes through YH and the loop, but adds
                                // nothing.
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    // Steps from the String start tag onto its text so that Value
                                    // holds the recipient text rather than an empty string.
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            // ToArray runs even when nothing matched, so a list element with no
                            // String children assigns an empty array, not null.
                            conversation.D = strings.ToArray();
                            break;
                        // Same string-list pattern as UniqueRecipients; the result goes to C.
                        case "GlobalUniqueRecipients":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.C = strings.ToArray();
                            break;
                        // Same string-list pattern; the result goes to Z.
                        case "UniqueUnreadSenders":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.Z = strings.ToArray();
                            break;
                        // Same string-list pattern; the result goes to T.
                        case "GlobalUniqueUnreadSenders":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.T = strings.ToArray();
                            break;
                        // Same string-list pattern; the result goes to N.
                        case "UniqueSenders":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.N = strings.ToArray();
                            break;
                        // Same string-list pattern; the result goes to A.
                        case "GlobalUniqueSenders":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.A = strings.ToArray();
                            break;
                        // Convert.ToDateTime parses using the current culture and accepts an ISO
                        // 8601 timestamp. A trailing Z yields a value converted to local time.
                        // Text it cannot parse throws FormatException.
                        case "LastDeliveryTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.L = Convert.ToDateTime(reader.Value);
                                // The flag is set after the conversion. So it becomes true only
                                // when a value was actually parsed, and an empty element leaves
                                // both the value and the flag untouched.
                                conversation.M = true;
                            }
                            break;
                        // Same pattern as LastDeliveryTime, writing B with O as its flag.
                        case "GlobalLastDeliveryTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.B = Convert.ToDateTime(reader.Value);
                                conversation.O = true;
                            }
                            break;
                        // Same string-list pattern; the category names go to U.
                        case "Categories":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.U = strings.ToArray();
                            break;
                        // Same string-list pattern; the result goes to I.
                        case "GlobalCategories":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.I = strings.ToArray();
                            break;
                        // The raw text is passed to LLR.R, and whatever it returns is stored in V
                        // with Q set true. GlobalFlagStatus below does the same into WR and RR.
                        case "FlagStatus":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.V = LLR.R(reader.Value);
                                conversation.Q = true;
                            }
                            break;
                        case "GlobalFlagStatus":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.WR = LLR.R(reader.Value);
                                conversation.RR = true;
                            }
                            break;
                        // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                        // surrounding white space. Text such as "1" throws FormatException.
                        case "HasAttachments":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.KR = Convert.ToBoolean(reader.Value);
                                conversation.JR = true;
                            }
                            break;
                        // Same as HasAttachments, writing SR and the flag FR.
                        case "GlobalHasAttachments":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.SR = Convert.ToBoolean(reader.Value);
                                conversation.FR = true;
                            }
                            break;
                        // Convert.ToInt32 parses the text as a decimal integer, so "42" gives 42
                        // and "-1" gives -1. Non-numeric text throws FormatException, and anything
                        // beyond ±2147483647 throws OverflowException.
                        case "MessageCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.DR = Convert.ToInt32(reader.Value);
                                conversation.YR = true;
                            }
                            break;
                        // Same integer pattern, writing ZR and the flag TR.
                        case "GlobalMessageCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.ZR = Convert.ToInt32(reader.Value);
                                conversation.TR = true;
                            }
                            break;
                        // Same integer pattern, writing NR and the flag AR.
                        case "UnreadCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.NR = Convert.ToInt32(reader.Value);
                                conversation.AR = true;
                            }
                            break;
                        // Same integer pattern, writing LR and the flag MR.
                        case "GlobalUnreadCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.LR = Convert.ToInt32(reader.Value);
                                conversation.MR = true;
                            }
                            break;
                        // Size is parsed as Int32 as well, so a value above 2147483647 throws
                        // OverflowException rather than being stored.
                        case "Size":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.HR = Convert.ToInt32(reader.Value);
                                conversation.PR = true;
                            }
                            break;
                        // Same integer pattern, writing BR and the flag OR.
                        case "GlobalSize":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.BR = Convert.ToInt32(reader.Value);
                                conversation.OR = true;
                            }
                            break;
                        // Same list pattern as the string lists, except that the children counted
                        // are named ItemClass, not String. A String child here would be ignored.
                        case "ItemClasses":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemClass")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.GR = strings.ToArray();
                            break;
                        // Same ItemClass-list pattern; the result goes to UR.
                        case "GlobalItemClasses":
                            subtree = reader.ReadSubtree();
                            strings = new List<string>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "ItemClass")
                                {
                                    subtree.Read();
                                    strings.Add(subtree.Value);
                                }
                                this.YH(subtree);
                            }
                            conversation.UR = strings.ToArray();
                            break;
                        // The text goes through ALR.R, with VR set as the flag. GlobalImportance
                        // below stores through the same call into XR and QR.
                        case "Importance":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.IR = ALR.R(reader.Value);
                                conversation.VR = true;
                            }
                            break;
                        case "GlobalImportance":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.XR = ALR.R(reader.Value);
                                conversation.QR = true;
                            }
                            break;
                        // Id-list pattern. Each child is sent, by its local name, to one of four
                        // id extractors, and each result is cast to GIK so they can share one
                        // list. For <ItemIds><ItemId/><OccurrenceItemId/></ItemIds>, ER gets two
                        // entries in document order. Children with any other name add nothing.
                        case "ItemIds":
                            subtree = reader.ReadSubtree();
                            ids = new List<GIK>();
                            while (this.TH(subtree))
                            {
                                // The outer reader's node type is what gates the dispatch here,
                                // while the name tested in the switch comes from the subtree
                                // reader.
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "RecurringMasterItemId":
                                            recurringMasterItemIdExtractor = RL.MH("RecurringMasterItemId");
                                            // The child extractor receives a further subtree,
                                            // limited to this one id element, so its reading stays
                                            // inside that element.
                                            ids.Add((GIK)recurringMasterItemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "RecurringMasterItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            recurringMasterItemIdRangesExtractor = DL.MH("RecurringMasterItemIdRanges");
                                            ids.Add((GIK)recurringMasterItemIdRangesExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "ItemId":
                                            itemIdExtractor = WL.MH("ItemId");
                                            ids.Add((GIK)itemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            occurrenceItemIdExtractor = KL.MH("OccurrenceItemId");
                                            ids.Add((GIK)occurrenceItemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "OccurrenceItemId");
                                            break;
                                    }
                                }
                                this.YH(subtree);
                            }
                            // ToArray always runs, so an ItemIds element with no recognised
                            // children leaves ER as an empty array.
                            conversation.ER = ids.ToArray();
                            break;
                        // Accepts the same four id element names as ItemIds, listed in a different
                        // order. A switch on strings matches by value, so the order of the case
                        // labels makes no difference.
                        case "GlobalItemIds":
                            subtree = reader.ReadSubtree();
                            ids = new List<GIK>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "RecurringMasterItemIdRanges":
                                            recurringMasterItemIdRangesExtractor = DL.MH("RecurringMasterItemIdRanges");
                                            ids.Add((GIK)recurringMasterItemIdRangesExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "ItemId":
                                            itemIdExtractor = WL.MH("ItemId");
                                            ids.Add((GIK)itemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            occurrenceItemIdExtractor = KL.MH("OccurrenceItemId");
                                            ids.Add((GIK)occurrenceItemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "OccurrenceItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            recurringMasterItemIdExtractor = RL.MH("RecurringMasterItemId");
                                            ids.Add((GIK)recurringMasterItemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "RecurringMasterItemId");
                                            break;
                                    }
                                }
                                this.YH(subtree);
                            }
                            conversation.WK = ids.ToArray();
                            break;
                        // Same date pattern as LastDeliveryTime, writing RK with KK as its flag.
                        case "LastModifiedTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.RK = Convert.ToDateTime(reader.Value);
                                conversation.KK = true;
                            }
                            break;
                        // Convert.FromBase64String decodes the text to bytes; for example "AQID"
                        // becomes {1, 2, 3}. Text that is not valid Base64 throws FormatException.
                        // Unlike the numeric cases, no companion flag is set; JK is simply
                        // assigned only when the element has content.
                        case "InstanceKey":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.JK = Convert.FromBase64String(reader.Value);
                            }
                            break;
                        // The preview text is stored as-is with no conversion or flag. As with the
                        // topic, an element written with open and close tags and nothing between
                        // them stores an empty string.
                        case "Preview":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.SK = reader.Value;
                            }
                            break;
                        // NextPredictedAction and GroupingAction both convert through HLR.R. They
                        // write to separate fields, FK/DK and CK/YK.
                        case "NextPredictedAction":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.FK = HLR.R(reader.Value);
                                conversation.DK = true;
                            }
                            break;
                        case "GroupingAction":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.CK = HLR.R(reader.Value);
                                conversation.YK = true;
                            }
                            break;
                        // The text goes through ILR.R into ZK, with TK set as the flag.
                        case "MailboxScope":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.ZK = ILR.R(reader.Value);
                                conversation.TK = true;
                            }
                            break;
                        // IconIndex and GlobalIconIndex both convert through BLR.R, into NK/AK and
                        // LK/MK respectively.
                        case "IconIndex":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.NK = BLR.R(reader.Value);
                                conversation.AK = true;
                            }
                            break;
                        case "GlobalIconIndex":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.LK = BLR.R(reader.Value);
                                conversation.MK = true;
                            }
                            break;
                        // Same id-list pattern as ItemIds with the same four child names; the
                        // result goes to HK.
                        case "DraftItemIds":
                            subtree = reader.ReadSubtree();
                            ids = new List<GIK>();
                            while (this.TH(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "RecurringMasterItemIdRanges":
                                            recurringMasterItemIdRangesExtractor = DL.MH("RecurringMasterItemIdRanges");
                                            ids.Add((GIK)recurringMasterItemIdRangesExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "OccurrenceItemId":
                                            occurrenceItemIdExtractor = KL.MH("OccurrenceItemId");
                                            ids.Add((GIK)occurrenceItemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "OccurrenceItemId");
                                            break;
                                        case "ItemId":
                                            itemIdExtractor = WL.MH("ItemId");
                                            ids.Add((GIK)itemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "ItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            recurringMasterItemIdExtractor = RL.MH("RecurringMasterItemId");
                                            ids.Add((GIK)recurringMasterItemIdExtractor.FH(subtree.ReadSubtree()));
                                            this.ZH(reader, "RecurringMasterItemId");
                                            break;
                                    }
                                }
                                this.YH(subtree);
                            }
                            conversation.HK = ids.ToArray();
                            break;
                        // Same boolean pattern as HasAttachments, writing PK and the flag BK.
                        // GlobalHasIrm writes GK and UK.
                        case "HasIrm":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.PK = Convert.ToBoolean(reader.Value);
                                conversation.BK = true;
                            }
                            break;
                        case "GlobalHasIrm":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conversation.GK = Convert.ToBoolean(reader.Value);
                                conversation.UK = true;
                            }
                            break;
                    }
                }
                // After every node, whether it was matched or not, the loop checks DH, then calls
                // NH. The loop stops the first time NH returns false. Every FH in this document
                // ends each pass the same way.
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }

    /// <summary>
    /// Extractor for a UZJ response. It handles only RootItemId itself and sends every other
    /// element to the UA extractor, so fields common to all responses are filled by that shared
    /// code.
    /// </summary>
    internal class RRR : PA<UZJ>
    {
        /// <summary>
        /// Set once in the constructor from UA.MH(null) and reused for every element this extractor
        /// does not match.
        /// </summary>
        private UA baseExtractor;
        /// <summary>
        /// Reassigned through JL.MH each time RootItemId appears.
        /// </summary>
        private JL rootItemIdExtractor;

        public RRR(string name) : base(name)
        {
            // Fetched with a null name. Each RRR, KRR, JRR and CRR therefore asks for whatever
            // UA.MH returns under that null name, instead of an extractor named after one element.
            baseExtractor = UA.MH(null);
        }

        /// <summary>
        /// Same lookup as WRR.MH: first AA.N&lt;RRR&gt;, and only on a null result is a new RRR
        /// created and handed to AA.A.
        /// </summary>
        public static RRR MH(string name)
        {
            RRR extractor = AA.N<RRR>(name);
            if (extractor == null)
            {
                extractor = new RRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        public override void FH(XmlReader reader, UZJ response)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // One name is handled locally. Anything else, including names UA does not
                    // know, goes to the else branch.
                    if (reader.LocalName == "RootItemId")
                    {
                        rootItemIdExtractor = JL.MH("RootItemId");
                        // The root item id is parsed by JL from a subtree limited to the
                        // RootItemId element.
                        response.RF = rootItemIdExtractor.FH(reader.ReadSubtree());
                        this.ZH(reader, "RootItemId");
                    }
                    else
                    {
                        // The base extractor gets the same outer reader, still on the current
                        // node. The explicit cast to MIK lets it write its own fields into this
                        // same response object.
                        baseExtractor.FH(reader, (MIK)response);
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }

    /// <summary>
    /// Extractor for an IZJ response. It collects an Attachments list and forwards every other
    /// element to the UA extractor.
    /// </summary>
    internal class KRR : PA<IZJ>
    {
        private UA baseExtractor;
        /// <summary>
        /// Reassigned through VP.MH each time a FileAttachment child is met.
        /// </summary>
        private VP fileAttachmentExtractor;
        /// <summary>
        /// Reassigned through QP.MH each time an ItemAttachment child is met.
        /// </summary>
        private QP itemAttachmentExtractor;

        public KRR(string name) : base(name)
        {
            baseExtractor = UA.MH(null);
        }

        /// <summary>
        /// Same lookup as WRR.MH, for KRR instances.
        /// </summary>
        public static KRR MH(string name)
        {
            KRR extractor = AA.N<KRR>(name);
            if (extractor == null)
            {
                extractor = new KRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        public override void FH(XmlReader reader, IZJ response)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // File and item attachments are mixed in one list. For
                    // <Attachments><FileAttachment/><ItemAttachment/></Attachments>, KF holds two
                    // MEK entries in that order. Children with other names are skipped, and no
                    // children at all gives an empty array.
                    if (reader.LocalName == "Attachments")
                    {
                        XmlReader subtree = reader.ReadSubtree();
                        List<MEK> attachments = new List<MEK>();
                        while (this.TH(subtree))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                switch (subtree.LocalName)
                                {
                                    case "FileAttachment":
                                        fileAttachmentExtractor = VP.MH("FileAttachment");
                                        // The child extractor's result is cast to MEK so that both
                                        // attachment kinds fit one list.
                                        attachments.Add((MEK)fileAttachmentExtractor.FH(subtree.ReadSubtree()));
                                        this.ZH(reader, "FileAttachment");
                                        break;
                                    case "ItemAttachment":
                                        itemAttachmentExtractor = QP.MH("ItemAttachment");
                                        attachments.Add((MEK)itemAttachmentExtractor.FH(subtree.ReadSubtree()));
                                        this.ZH(reader, "ItemAttachment");
                                        break;
                                }
                            }
                            this.YH(subtree);
                        }
                        response.KF = attachments.ToArray();
                    }
                    else
                    {
                        // Any name other than Attachments is handled by UA, writing into the same
                        // response through the MIK cast.
                        baseExtractor.FH(reader, (MIK)response);
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }

    /// <summary>
    /// Extractor for a VZJ response. It reads Items through GWR and forwards the rest to UA. SRR
    /// and DRR use a JRR as their base extractor, so for them JRR is the middle step before UA.
    /// </summary>
    internal class JRR : PA<VZJ>
    {
        private UA baseExtractor;
        /// <summary>
        /// Reassigned through GWR.MH each time an Items element appears.
        /// </summary>
        private GWR itemsExtractor;

        public JRR(string name) : base(name)
        {
            baseExtractor = UA.MH(null);
        }

        /// <summary>
        /// Same lookup as WRR.MH, for JRR instances. SRR and DRR call it with a null name to get
        /// their base.
        /// </summary>
        public static JRR MH(string name)
        {
            JRR extractor = AA.N<JRR>(name);
            if (extractor == null)
            {
                extractor = new JRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        public override void FH(XmlReader reader, VZJ response)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Items is parsed in one call from a subtree, and the whole result is assigned
                    // to JF. This extractor does not build a list itself.
                    if (reader.LocalName == "Items")
                    {
                        itemsExtractor = GWR.MH("Items");
                        response.JF = itemsExtractor.FH(reader.ReadSubtree());
                        this.ZH(reader, "Items");
                    }
                    else
                    {
                        // Unmatched names go on to UA through the MIK cast, so the response object
                        // must be usable as an MIK.
                        baseExtractor.FH(reader, (MIK)response);
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }

    /// <summary>
    /// Extractor for an XZJ response. It reads Attachments and ConflictResults itself. Other names
    /// go to a JRR, which handles Items and passes what remains to UA. An element can therefore
    /// pass through three extractors before it is matched or dropped.
    /// </summary>
    internal class SRR : PA<XZJ>
    {
        /// <summary>
        /// This base is a JRR, not UA, so Items is still parsed for XZJ responses.
        /// </summary>
        private JRR baseExtractor;
        private QP itemAttachmentExtractor;
        private VP fileAttachmentExtractor;
        /// <summary>
        /// Reassigned through FRR.MH each time ConflictResults appears.
        /// </summary>
        private FRR conflictResultsExtractor;

        /// <summary>
        /// The JRR base is fetched once, with a null name, when the extractor is constructed.
        /// </summary>
        public SRR(string name) : base(name)
        {
            baseExtractor = JRR.MH(null);
        }

        public static SRR MH(string name)
        {
            SRR extractor = AA.N<SRR>(name);
            if (extractor == null)
            {
                extractor = new SRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        public override void FH(XmlReader reader, XZJ response)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The local name is read once into a variable so that the two comparisons
                    // below test the same value.
                    string localName = reader.LocalName;
                    if (localName == "Attachments")
                    {
                        // Same attachment collection as in KRR, with the two case labels in the
                        // opposite order. This does not change which extractor handles which child
                        // name.
                        XmlReader subtree = reader.ReadSubtree();
                        List<MEK> attachments = new List<MEK>();
                        while (this.TH(subtree))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                switch (subtree.LocalName)
                                {
                                    case "ItemAttachment":
                                        itemAttachmentExtractor = QP.MH("ItemAttachment");
                                        attachments.Add((MEK)itemAttachmentExtractor.FH(subtree.ReadSubtree()));
                                        this.ZH(reader, "ItemAttachment");
                                        break;
                                    case "FileAttachment":
                                        fileAttachmentExtractor = VP.MH("FileAttachment");
                                        attachments.Add((MEK)fileAttachmentExtractor.FH(subtree.ReadSubtree()));
                                        this.ZH(reader, "FileAttachment");
                                        break;
                                }
                            }
                            this.YH(subtree);
                        }
                        response.KF = attachments.ToArray();
                    }
                    else if (localName == "ConflictResults")
                    {
                        conflictResultsExtractor = FRR.MH("ConflictResults");
                        // ConflictResults is parsed by FRR from a subtree limited to that element,
                        // and the result object is stored in SF.
                        response.SF = conflictResultsExtractor.FH(reader.ReadSubtree());
                        this.ZH(reader, "ConflictResults");
                    }
                    else
                    {
                        // The cast to VZJ matches the JRR base's FH parameter, so JRR writes its
                        // Items result into this same response.
                        baseExtractor.FH(reader, (VZJ)response);
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }

    /// <summary>
    /// Extractor for a conflict-results object (QZJ). It reads only a Count child. For
    /// &lt;ConflictResults&gt;&lt;Count&gt;3&lt;/Count&gt;&lt;/ConflictResults&gt;, R becomes 3.
    /// Every other name is ignored, because there is no base extractor.
    /// </summary>
    internal class FRR : PA<QZJ>
    {
        public FRR(string name) : base(name)
        {
        }

        /// <summary>
        /// Same lookup as WRR.MH, for FRR instances. SRR and DRR always call it with the name
        /// "ConflictResults".
        /// </summary>
        public static FRR MH(string name)
        {
            FRR extractor = AA.N<FRR>(name);
            if (extractor == null)
            {
                extractor = new FRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        public override void FH(XmlReader reader, QZJ conflictResults)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Both tests sit in one condition, so an empty <Count/> skips the conversion
                    // and R keeps its prior value. No companion flag exists for this field.
                    if (reader.LocalName == "Count" && !reader.IsEmptyElement)
                    {
                        reader.Read();
                        // Convert.ToInt32 rules apply: non-numeric text throws FormatException,
                        // and out-of-range text throws OverflowException.
                        conflictResults.R = Convert.ToInt32(reader.Value);
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }

    /// <summary>
    /// Extractor for an EZJ response. It reads ConflictResults itself and sends all other names to
    /// a JRR base, which handles Items and forwards the rest to UA.
    /// </summary>
    internal class DRR : PA<EZJ>
    {
        /// <summary>
        /// Fetched once in the constructor from JRR.MH(null), like the base of SRR.
        /// </summary>
        private JRR baseExtractor;
        private FRR conflictResultsExtractor;

        public DRR(string name) : base(name)
        {
            baseExtractor = JRR.MH(null);
        }

        /// <summary>
        /// Same lookup as WRR.MH, for DRR instances.
        /// </summary>
        public static DRR MH(string name)
        {
            DRR extractor = AA.N<DRR>(name);
            if (extractor == null)
            {
                extractor = new DRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        public override void FH(XmlReader reader, EZJ response)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "ConflictResults")
                    {
                        conflictResultsExtractor = FRR.MH("ConflictResults");
                        // Same ConflictResults handling as in SRR: FRR parses a subtree limited to
                        // the element, and the result goes to SF.
                        response.SF = conflictResultsExtractor.FH(reader.ReadSubtree());
                        this.ZH(reader, "ConflictResults");
                    }
                    else
                    {
                        // The explicit VZJ cast lets the JRR base write into this same response.
                        baseExtractor.FH(reader, (VZJ)response);
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }

    /// <summary>
    /// Extractor for a WTJ response. It reads RootFolder through YRR and forwards every other
    /// element to UA.
    /// </summary>
    internal class CRR : PA<WTJ>
    {
        private UA baseExtractor;
        /// <summary>
        /// Reassigned through YRR.MH each time a RootFolder element appears.
        /// </summary>
        private YRR rootFolderExtractor;

        public CRR(string name) : base(name)
        {
            baseExtractor = UA.MH(null);
        }

        /// <summary>
        /// Same lookup as WRR.MH, for CRR instances.
        /// </summary>
        public static CRR MH(string name)
        {
            CRR extractor = AA.N<CRR>(name);
            if (extractor == null)
            {
                extractor = new CRR(name);
                AA.A(extractor);
            }
            return extractor;
        }

        public override void FH(XmlReader reader, WTJ response)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            bool more;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "RootFolder")
                    {
                        rootFolderExtractor = YRR.MH("RootFolder");
                        // YRR parses the root folder from a subtree limited to the RootFolder
                        // element, and its result is stored in ZS.
                        response.ZS = rootFolderExtractor.FH(reader.ReadSubtree());
                        this.ZH(reader, "RootFolder");
                    }
                    else
                    {
                        // Names other than RootFolder go to UA through the MIK cast, as in RRR,
                        // KRR and JRR.
                        baseExtractor.FH(reader, (MIK)response);
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
                more = this.NH(reader);
            }
            while (more);
        }
    }
}
