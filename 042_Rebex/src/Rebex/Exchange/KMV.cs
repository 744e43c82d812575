/*
 * Reads a MUT instance element by element without forwarding anything to a base reader. Scalar
 * children are converted from their text. String lists are gathered from String or ItemClass
 * children of a subtree, and id lists are assembled from four nested id readers. Most fields come
 * as a plain and a Global-prefixed pair that are read the same way into different members. Every
 * scalar except ConversationTopic, InstanceKey and Preview is followed by setting a companion flag
 * to true. Names outside the switch are ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Writes straight into the MUT passed to JB. Its only state is the nested id readers, which
	/// are refetched by name each time they are used.
	/// </summary>
	internal class KMV : RO<MUT>
	{
		/// <summary>
		/// Shared by the ConversationId case and by the ItemId entries of the three id lists. Each
		/// use refetches it with TKV.SB under its own element name, so after parsing it holds
		/// whichever TKV was fetched last.
		/// </summary>
		private TKV itemIdReader;
		/// <summary>
		/// Refetched with WKV.SB whenever a RecurringMasterItemId entry appears in ItemIds,
		/// GlobalItemIds or DraftItemIds, and used right after each assignment.
		/// </summary>
		private WKV recurringMasterItemIdReader;
		/// <summary>
		/// Refetched with GKV.SB for each RecurringMasterItemIdRanges entry in any of the three id
		/// lists.
		/// </summary>
		private GKV recurringMasterItemIdRangesReader;
		/// <summary>
		/// Refetched with DKV.SB for each OccurrenceItemId entry in any of the three id lists.
		/// </summary>
		private DKV occurrenceItemIdReader;

        /// <summary>
        /// Unlike EMV, JMV, TMV, VMV, WMV and YMV, no base reader is created here, so elements
        /// missing from the switch in JB are dropped rather than forwarded.
        /// </summary>
        public KMV(String item)
            : base(item)
        { 
        }

        /// <summary>
        /// Returns the KMV that FO.B gives for this name when it is non-null. Otherwise a new KMV
        /// for the name is built, passed to FO.N and returned.
        /// </summary>
        public static KMV SB(String item)
        {
            KMV result = FO.B<KMV>(item);
            if (result == null)
            {
                result = new KMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// Switches on the local name of each element or attribute the loop reaches. Each
        /// recognised case writes into the given MUT, and the list and id cases read their element
        /// through a subtree reader before YB is checked.
        /// </summary>
        public override void JB(XmlReader reader, MUT instance)
        {
            // When LB returns true for the incoming reader, GB is called on it once before the
            // first node is examined.
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            do
            {
                // Attribute nodes enter the same switch as elements, so an attribute whose local
                // name matches a case is handled by that case.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    {
                        string elementName;
                        // A null local name matches no case and, like any unlisted name, passes
                        // through the switch with nothing written.
                        switch (elementName = reader.LocalName)
                        {
                            // The TKV reader parses the whole ConversationId subtree, and its
                            // result goes straight to D with no companion flag. If ConversationId
                            // is absent, D keeps its previous value.
                            case "ConversationId":
                                {
                                    this.itemIdReader = TKV.SB("ConversationId");
                                    instance.D = this.itemIdReader.JB(reader.ReadSubtree());
                                    this.QB(reader, "ConversationId");
                                    break;
                                }
                            // Only non-empty elements are read. Read moves to the first child
                            // node, and that node's Value becomes J.
                            // <ConversationTopic>Hi</ConversationTopic> gives "Hi", while
                            // <ConversationTopic></ConversationTopic> moves onto the end tag and
                            // stores an empty string.
                            case "ConversationTopic":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value = reader.Value;
                                        instance.J = value;
                                    }
                                    break;
                                }
                            // The collected list replaces L even when no String child is found, so
                            // an empty UniqueRecipients gives an empty array rather than null.
                            // Children with other names reach only the GB call and add nothing.
                            case "UniqueRecipients":
                                {
                                    XmlReader subtree = reader.ReadSubtree();
                                    List<string> list = new List<string>();
                                    // Iteration runs over the subtree reader, so it is limited to
                                    // this element's own descendants. A String child is read by
                                    // moving to its text node:
                                    // <String>a</String><String>b</String> gives {"a", "b"}.
                                    while (this.HB(subtree))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree.LocalName)
                                            {
                                                case "String":
                                                    {
                                                        subtree.Read();
                                                        string value2 = subtree.Value;
                                                        list.Add(value2);
                                                        break;
                                                    }
                                            }
                                        }
                                        // GB is called on the subtree on every pass, whether or
                                        // not the node matched, before HB is asked again.
                                        this.GB(subtree);
                                    }
                                    instance.L = list.ToArray();
                                    break;
                                }
                            // Collected the same way as UniqueRecipients but written to C. The
                            // if-test on a non-null local name accepts exactly what the switch
                            // form accepts in the other list cases.
                            case "GlobalUniqueRecipients":
                                {
                                    XmlReader subtree2 = reader.ReadSubtree();
                                    List<string> list2 = new List<string>();
                                    while (this.HB(subtree2))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string localName = subtree2.LocalName;
                                            string childName = localName;
                                            if (localName != null && childName == "String")
                                            {
                                                subtree2.Read();
                                                string value3 = subtree2.Value;
                                                list2.Add(value3);
                                            }
                                        }
                                        this.GB(subtree2);
                                    }
                                    instance.C = list2.ToArray();
                                    break;
                                }
                            // String values are added in document order and duplicates are kept,
                            // so two <String>x</String> children give a two-entry array in Q.
                            case "UniqueUnreadSenders":
                                {
                                    XmlReader subtree3 = reader.ReadSubtree();
                                    List<string> list3 = new List<string>();
                                    while (this.HB(subtree3))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree3.LocalName)
                                            {
                                                case "String":
                                                    {
                                                        subtree3.Read();
                                                        string value4 = subtree3.Value;
                                                        list3.Add(value4);
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree3);
                                    }
                                    instance.Q = list3.ToArray();
                                    break;
                                }
                            // Global counterpart of UniqueUnreadSenders, stored in M. List fields
                            // have no companion flag; they are set to an array whenever the
                            // element appears at all.
                            case "GlobalUniqueUnreadSenders":
                                {
                                    XmlReader subtree4 = reader.ReadSubtree();
                                    List<string> list4 = new List<string>();
                                    while (this.HB(subtree4))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree4.LocalName)
                                            {
                                                case "String":
                                                    {
                                                        subtree4.Read();
                                                        string value5 = subtree4.Value;
                                                        list4.Add(value5);
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree4);
                                    }
                                    instance.M = list4.ToArray();
                                    break;
                                }
                            // The text of each String child is stored as read, without trimming,
                            // so whitespace inside the element stays part of the value stored in
                            // B.
                            case "UniqueSenders":
                                {
                                    XmlReader subtree5 = reader.ReadSubtree();
                                    List<string> list5 = new List<string>();
                                    while (this.HB(subtree5))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree5.LocalName)
                                            {
                                                case "String":
                                                    {
                                                        subtree5.Read();
                                                        string value6 = subtree5.Value;
                                                        list5.Add(value6);
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree5);
                                    }
                                    instance.B = list5.ToArray();
                                    break;
                                }
                            // Stored in N. A second GlobalUniqueSenders element in the same pass
                            // replaces N with the second list instead of merging the two.
                            case "GlobalUniqueSenders":
                                {
                                    XmlReader subtree6 = reader.ReadSubtree();
                                    List<string> list6 = new List<string>();
                                    while (this.HB(subtree6))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree6.LocalName)
                                            {
                                                case "String":
                                                    {
                                                        subtree6.Read();
                                                        string value7 = subtree6.Value;
                                                        list6.Add(value7);
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree6);
                                    }
                                    instance.N = list6.ToArray();
                                    break;
                                }
                            // The text goes through Convert.ToDateTime, which parses with the
                            // current culture and throws FormatException for text it cannot read.
                            // U is set only after a successful parse, so for an absent or
                            // self-closing element U keeps its previous value.
                            case "LastDeliveryTime":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value8 = reader.Value;
                                        instance.I = Convert.ToDateTime(value8);
                                        instance.U = true;
                                    }
                                    break;
                                }
                            // Parsed the same way as LastDeliveryTime into O, with KV as the flag.
                            // A value carrying a UTC designator or an offset comes back converted
                            // to local time, as default DateTime parsing does.
                            case "GlobalLastDeliveryTime":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value9 = reader.Value;
                                        instance.O = Convert.ToDateTime(value9);
                                        instance.KV = true;
                                    }
                                    break;
                                }
                            // Category names from String children are collected in document order
                            // into VV. If there are none, VV gets an empty array.
                            case "Categories":
                                {
                                    XmlReader subtree7 = reader.ReadSubtree();
                                    List<string> list7 = new List<string>();
                                    while (this.HB(subtree7))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree7.LocalName)
                                            {
                                                case "String":
                                                    {
                                                        subtree7.Read();
                                                        string value10 = subtree7.Value;
                                                        list7.Add(value10);
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree7);
                                    }
                                    instance.VV = list7.ToArray();
                                    break;
                                }
                            // Global counterpart of Categories, filled the same way into EV.
                            case "GlobalCategories":
                                {
                                    XmlReader subtree8 = reader.ReadSubtree();
                                    List<string> list8 = new List<string>();
                                    while (this.HB(subtree8))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string localName2 = subtree8.LocalName;
                                            string childName = localName2;
                                            if (localName2 != null && childName == "String")
                                            {
                                                subtree8.Read();
                                                string value11 = subtree8.Value;
                                                list8.Add(value11);
                                            }
                                        }
                                        this.GB(subtree8);
                                    }
                                    instance.EV = list8.ToArray();
                                    break;
                                }
                            // The raw text is handed to HKE.D, and its result is stored in TV with
                            // WV set to true. What text is accepted is decided inside HKE.D, not
                            // here.
                            case "FlagStatus":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value12 = reader.Value;
                                        instance.TV = HKE.D(value12);
                                        instance.WV = true;
                                    }
                                    break;
                                }
                            // Uses the same HKE.D conversion as FlagStatus, writing DV and setting
                            // JV.
                            case "GlobalFlagStatus":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value13 = reader.Value;
                                        instance.DV = HKE.D(value13);
                                        instance.JV = true;
                                    }
                                    break;
                                }
                            // Convert.ToBoolean accepts "true" or "false" in any letter case and
                            // throws FormatException for anything else, including "1" and "0". The
                            // result goes to YV, and LV is set.
                            case "HasAttachments":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value14 = reader.Value;
                                        instance.YV = Convert.ToBoolean(value14);
                                        instance.LV = true;
                                    }
                                    break;
                                }
                            // Same boolean parsing as HasAttachments, into GV with CV as the flag.
                            case "GlobalHasAttachments":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value15 = reader.Value;
                                        instance.GV = Convert.ToBoolean(value15);
                                        instance.CV = true;
                                    }
                                    break;
                                }
                            // <MessageCount>12</MessageCount> sets QV to 12 and HV to true. Text
                            // above 2147483647 throws OverflowException from Convert.ToInt32.
                            case "MessageCount":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value16 = reader.Value;
                                        instance.QV = Convert.ToInt32(value16);
                                        instance.HV = true;
                                    }
                                    break;
                                }
                            // Same Int32 parsing as MessageCount, into FV with MV as the flag.
                            case "GlobalMessageCount":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value17 = reader.Value;
                                        instance.FV = Convert.ToInt32(value17);
                                        instance.MV = true;
                                    }
                                    break;
                                }
                            // A negative number such as -1 parses and is stored in BV unchanged;
                            // no range check follows the conversion.
                            case "UnreadCount":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value18 = reader.Value;
                                        instance.BV = Convert.ToInt32(value18);
                                        instance.SV = true;
                                    }
                                    break;
                                }
                            // Same Int32 parsing as UnreadCount, into RV with PV as the flag.
                            case "GlobalUnreadCount":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value19 = reader.Value;
                                        instance.RV = Convert.ToInt32(value19);
                                        instance.PV = true;
                                    }
                                    break;
                                }
                            // Size is held in an Int32, so a value of 3000000000 fails with
                            // OverflowException instead of being stored in NV.
                            case "Size":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value20 = reader.Value;
                                        instance.NV = Convert.ToInt32(value20);
                                        instance.XV = true;
                                    }
                                    break;
                                }
                            // Same Int32 parsing and range limit as Size, into UV with ZV as the
                            // flag.
                            case "GlobalSize":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value21 = reader.Value;
                                        instance.UV = Convert.ToInt32(value21);
                                        instance.ZV = true;
                                    }
                                    break;
                                }
                            // Unlike the other string lists, the entries here come from ItemClass
                            // children. String children are ignored, so AV contains only ItemClass
                            // texts.
                            case "ItemClasses":
                                {
                                    XmlReader subtree9 = reader.ReadSubtree();
                                    List<string> list9 = new List<string>();
                                    while (this.HB(subtree9))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string localName3 = subtree9.LocalName;
                                            string childName = localName3;
                                            if (localName3 != null && childName == "ItemClass")
                                            {
                                                subtree9.Read();
                                                string value22 = subtree9.Value;
                                                list9.Add(value22);
                                            }
                                        }
                                        this.GB(subtree9);
                                    }
                                    instance.AV = list9.ToArray();
                                    break;
                                }
                            // Global counterpart of ItemClasses, matched through a switch instead
                            // of an if and stored in OV.
                            case "GlobalItemClasses":
                                {
                                    XmlReader subtree10 = reader.ReadSubtree();
                                    List<string> list10 = new List<string>();
                                    while (this.HB(subtree10))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree10.LocalName)
                                            {
                                                case "ItemClass":
                                                    {
                                                        subtree10.Read();
                                                        string value23 = subtree10.Value;
                                                        list10.Add(value23);
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree10);
                                    }
                                    instance.OV = list10.ToArray();
                                    break;
                                }
                            // Converted by QKE.D into KE, with VE set to true. The
                            // GlobalImportance case below uses the same converter for EE and TE.
                            case "Importance":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value24 = reader.Value;
                                        instance.KE = QKE.D(value24);
                                        instance.VE = true;
                                    }
                                    break;
                                }
                            case "GlobalImportance":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value25 = reader.Value;
                                        instance.EE = QKE.D(value25);
                                        instance.TE = true;
                                    }
                                    break;
                                }
                            // Builds WE from a mixed sequence of four id element kinds. Each is
                            // parsed by its own nested reader through a subtree and stored as an
                            // MLT. An ItemId followed by an OccurrenceItemId gives a two-entry
                            // array, with the TKV result first and the DKV result second. Other
                            // children are passed over.
                            case "ItemIds":
                                {
                                    XmlReader subtree11 = reader.ReadSubtree();
                                    List<MLT> list11 = new List<MLT>();
                                    while (this.HB(subtree11))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree11.LocalName)
                                            {
                                                // The nested reader is fetched by the element's own
                                                // name each time. QB then runs on the outer reader
                                                // with that name before GB is called on the subtree.
                                                case "RecurringMasterItemId":
                                                    {
                                                        this.recurringMasterItemIdReader = WKV.SB("RecurringMasterItemId");
                                                        list11.Add(this.recurringMasterItemIdReader.JB(subtree11.ReadSubtree()));
                                                        this.QB(reader, "RecurringMasterItemId");
                                                        break;
                                                    }
                                                // GKV handles RecurringMasterItemIdRanges, and its
                                                // result joins the same MLT list as the single ids,
                                                // in document order.
                                                case "RecurringMasterItemIdRanges":
                                                    {
                                                        this.recurringMasterItemIdRangesReader = GKV.SB("RecurringMasterItemIdRanges");
                                                        list11.Add(this.recurringMasterItemIdRangesReader.JB(subtree11.ReadSubtree()));
                                                        this.QB(reader, "RecurringMasterItemIdRanges");
                                                        break;
                                                    }
                                                // Reuses the field that also serves ConversationId,
                                                // fetched here under the ItemId name.
                                                case "ItemId":
                                                    {
                                                        this.itemIdReader = TKV.SB("ItemId");
                                                        list11.Add(this.itemIdReader.JB(subtree11.ReadSubtree()));
                                                        this.QB(reader, "ItemId");
                                                        break;
                                                    }
                                                // DKV parses the OccurrenceItemId subtree, and its
                                                // result is appended as one more MLT entry.
                                                case "OccurrenceItemId":
                                                    {
                                                        this.occurrenceItemIdReader = DKV.SB("OccurrenceItemId");
                                                        list11.Add(this.occurrenceItemIdReader.JB(subtree11.ReadSubtree()));
                                                        this.QB(reader, "OccurrenceItemId");
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree11);
                                    }
                                    // WE is replaced with the array even when no id children
                                    // matched, giving an empty array.
                                    instance.WE = list11.ToArray();
                                    break;
                                }
                            // Accepts the same four id kinds as ItemIds, listed in a different
                            // case order, which does not change what matches. The results go to
                            // DE.
                            case "GlobalItemIds":
                                {
                                    XmlReader subtree12 = reader.ReadSubtree();
                                    List<MLT> list12 = new List<MLT>();
                                    while (this.HB(subtree12))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree12.LocalName)
                                            {
                                                case "RecurringMasterItemIdRanges":
                                                    {
                                                        this.recurringMasterItemIdRangesReader = GKV.SB("RecurringMasterItemIdRanges");
                                                        list12.Add(this.recurringMasterItemIdRangesReader.JB(subtree12.ReadSubtree()));
                                                        this.QB(reader, "RecurringMasterItemIdRanges");
                                                        break;
                                                    }
                                                case "ItemId":
                                                    {
                                                        this.itemIdReader = TKV.SB("ItemId");
                                                        list12.Add(this.itemIdReader.JB(subtree12.ReadSubtree()));
                                                        this.QB(reader, "ItemId");
                                                        break;
                                                    }
                                                case "OccurrenceItemId":
                                                    {
                                                        this.occurrenceItemIdReader = DKV.SB("OccurrenceItemId");
                                                        list12.Add(this.occurrenceItemIdReader.JB(subtree12.ReadSubtree()));
                                                        this.QB(reader, "OccurrenceItemId");
                                                        break;
                                                    }
                                                case "RecurringMasterItemId":
                                                    {
                                                        this.recurringMasterItemIdReader = WKV.SB("RecurringMasterItemId");
                                                        list12.Add(this.recurringMasterItemIdReader.JB(subtree12.ReadSubtree()));
                                                        this.QB(reader, "RecurringMasterItemId");
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree12);
                                    }
                                    instance.DE = list12.ToArray();
                                    break;
                                }
                            // Same culture-dependent Convert.ToDateTime parsing as
                            // LastDeliveryTime, into JE with YE as the flag.
                            case "LastModifiedTime":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value26 = reader.Value;
                                        instance.JE = Convert.ToDateTime(value26);
                                        instance.YE = true;
                                    }
                                    break;
                                }
                            // The Base64 text is decoded to bytes into LE, with no flag. For
                            // example, "AQID" gives {1, 2, 3}, and text that is not valid Base64
                            // throws FormatException.
                            case "InstanceKey":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value27 = reader.Value;
                                        instance.LE = Convert.FromBase64String(value27);
                                    }
                                    break;
                                }
                            // Stored as raw text in GE with no companion flag. A self-closing
                            // Preview leaves GE unchanged, while an open and close pair with no
                            // content stores an empty string.
                            case "Preview":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value28 = reader.Value;
                                        instance.GE = value28;
                                    }
                                    break;
                                }
                            // NextPredictedAction and GroupingAction both go through MKE.D,
                            // landing in CE with QE and in HE with FE respectively.
                            case "NextPredictedAction":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value29 = reader.Value;
                                        instance.CE = MKE.D(value29);
                                        instance.QE = true;
                                    }
                                    break;
                                }
                            case "GroupingAction":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value30 = reader.Value;
                                        instance.HE = MKE.D(value30);
                                        instance.FE = true;
                                    }
                                    break;
                                }
                            // Converted by XKE.D into ME, with BE set to true. This field has no
                            // Global counterpart.
                            case "MailboxScope":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value31 = reader.Value;
                                        instance.ME = XKE.D(value31);
                                        instance.BE = true;
                                    }
                                    break;
                                }
                            // IconIndex and GlobalIconIndex both use SKE.D, writing SE with RE and
                            // PE with NE.
                            case "IconIndex":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value32 = reader.Value;
                                        instance.SE = SKE.D(value32);
                                        instance.RE = true;
                                    }
                                    break;
                                }
                            case "GlobalIconIndex":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value33 = reader.Value;
                                        instance.PE = SKE.D(value33);
                                        instance.NE = true;
                                    }
                                    break;
                                }
                            // Draft ids use the same four nested readers and the same MLT list
                            // shape as ItemIds. The resulting array goes to XE and is empty when
                            // nothing matches.
                            case "DraftItemIds":
                                {
                                    XmlReader subtree13 = reader.ReadSubtree();
                                    List<MLT> list13 = new List<MLT>();
                                    while (this.HB(subtree13))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            string childName;
                                            switch (childName = subtree13.LocalName)
                                            {
                                                case "RecurringMasterItemIdRanges":
                                                    {
                                                        this.recurringMasterItemIdRangesReader = GKV.SB("RecurringMasterItemIdRanges");
                                                        list13.Add(this.recurringMasterItemIdRangesReader.JB(subtree13.ReadSubtree()));
                                                        this.QB(reader, "RecurringMasterItemIdRanges");
                                                        break;
                                                    }
                                                case "OccurrenceItemId":
                                                    {
                                                        this.occurrenceItemIdReader = DKV.SB("OccurrenceItemId");
                                                        list13.Add(this.occurrenceItemIdReader.JB(subtree13.ReadSubtree()));
                                                        this.QB(reader, "OccurrenceItemId");
                                                        break;
                                                    }
                                                case "ItemId":
                                                    {
                                                        this.itemIdReader = TKV.SB("ItemId");
                                                        list13.Add(this.itemIdReader.JB(subtree13.ReadSubtree()));
                                                        this.QB(reader, "ItemId");
                                                        break;
                                                    }
                                                case "RecurringMasterItemId":
                                                    {
                                                        this.recurringMasterItemIdReader = WKV.SB("RecurringMasterItemId");
                                                        list13.Add(this.recurringMasterItemIdReader.JB(subtree13.ReadSubtree()));
                                                        this.QB(reader, "RecurringMasterItemId");
                                                        break;
                                                    }
                                            }
                                        }
                                        this.GB(subtree13);
                                    }
                                    instance.XE = list13.ToArray();
                                    break;
                                }
                            // Same boolean parsing as HasAttachments, so "1" or "0" throws. The
                            // result goes to IE, with UE as the flag.
                            case "HasIrm":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value34 = reader.Value;
                                        instance.IE = Convert.ToBoolean(value34);
                                        instance.UE = true;
                                    }
                                    break;
                                }
                            // Global counterpart of HasIrm, into ZE with AE as the flag.
                            case "GlobalHasIrm":
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string value35 = reader.Value;
                                        instance.ZE = Convert.ToBoolean(value35);
                                        instance.AE = true;
                                    }
                                    break;
                                }
                        }
                    }
                }
                // After the case runs, YB decides whether GB is called on the outer reader before
                // FB decides whether to continue. The body always runs at least once because the
                // test comes at the end of the loop.
                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
	}
}
