/*
 * Reads XML responses into object graphs. Each class fills one target type from an XmlReader by
 * walking its nodes and switching on the local name of each element or attribute. Nested values go
 * to other serializers, fetched through a static GetSerializer that looks in SerializerCache first
 * and creates and registers an instance only on a miss. Response-message serializers handle only
 * their own extra elements and pass every other element, with the same target object, to a base
 * serializer, so the shared response fields land on that object too. Scalar elements are read by
 * stepping onto their text and converting it, and repeated children are gathered into a List that
 * is stored as an array.
 */
namespace Rebex.Ews.Framework.Xml.GeneratedSerializers
{
    
    /// <summary>
    /// Fills a ConversationType from XML by matching 39 element names, each paired with a Global
    /// variant where one exists. Names outside the switch are ignored and have no default branch,
    /// so no base serializer is consulted and unknown content leaves the target unchanged. Nested
    /// identifiers are handed to the id serializers kept in the fields below. Every other value is
    /// converted from the element's text in place.
    /// </summary>
    internal class ConversationTypeSerializer : XmlTypeSerializer<ConversationType>
    {
        
        /// <summary>
        /// Holds the ItemId serializer last fetched from the cache. It is reassigned at each use,
        /// under the name "ConversationId" for the ConversationId element and "ItemId" for entries
        /// in the id lists, so the field may point to either cached instance. It carries nothing
        /// between reads except that reference.
        /// </summary>
        private ItemIdTypeSerializer itemIdSerializer;
        
        /// <summary>
        /// Reassigned from the cache each time a RecurringMasterItemId child appears in ItemIds,
        /// GlobalItemIds or DraftItemIds. It is never set in the constructor, so it stays null
        /// until such a child is met.
        /// </summary>
        private RecurringMasterItemIdTypeSerializer recurringMasterItemIdSerializer;
        
        /// <summary>
        /// Set from the cache only when a RecurringMasterItemIdRanges child appears in one of the
        /// three id lists, and otherwise left null.
        /// </summary>
        private RecurringMasterItemIdRangesTypeSerializer recurringMasterItemIdRangesSerializer;
        
        /// <summary>
        /// Set from the cache only when an OccurrenceItemId child appears in one of the id lists.
        /// Like the other nested-serializer fields, it holds only the most recent lookup.
        /// </summary>
        private OccurrenceItemIdTypeSerializer occurrenceItemIdSerializer;
        
        /// <summary>
        /// Returns the serializer known to SerializerCache under p0 and builds and registers a new
        /// one only when Find returns null. For example, the first call with "ConversationId"
        /// misses, constructs an instance with that name and registers it. A later call with the
        /// same name gets that instance back instead of a new one.
        /// </summary>
        public static ConversationTypeSerializer GetSerializer(string p0)
        {
            ConversationTypeSerializer serializer = SerializerCache.Find<ConversationTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new ConversationTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Only passes the element name to the base class. Nested serializers are not created here
        /// but looked up on demand inside ReadInto, each time the matching element is read.
        /// </summary>
        public ConversationTypeSerializer(string p0) : 
                base(p0)
        {
        }
        
        /// <summary>
        /// Assigns properties on the existing p1 in place rather than creating a new object. A name
        /// that appears twice overwrites the earlier value, and a name that never appears leaves
        /// its property, and any Specified flag, as it was. The loop runs the dispatch at least
        /// once, applies an optional advance after each node, and continues while MoveNext returns
        /// true.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, ConversationType p1)
        {
            // When IsBeforeContent reports true, one ReadNext step is taken before the first
            // dispatch. Otherwise the node the reader is on is processed as the first node.
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                // Only element and attribute nodes are matched by name. Text, whitespace and
                // end-tag nodes fall through to the advance step without touching p1.
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string localName = p0.LocalName;
                    // Every case below either converts one text value, collects a list of child
                    // values, or hands a whole subtree to a nested serializer.
                    switch (localName)
                    {
                        case "ConversationId":
                        {
                            // The serializer is looked up under this element's name. ReadSubtree
                            // gives it a reader limited to this element and its descendants, so
                            // the nested read cannot run past the closing tag.
                            itemIdSerializer = ItemIdTypeSerializer.GetSerializer("ConversationId");
                            p1.ConversationId = itemIdSerializer.Deserialize(p0.ReadSubtree());
                            // SkipToEnd is called with the same element name once the nested read
                            // returns, so the outer reader is tied back to this element before the
                            // loop continues.
                            SkipToEnd(p0, "ConversationId");
                            break;
                        }
                        case "ConversationTopic":
                        {
                            // An empty element such as <ConversationTopic/> has no text node, so
                            // it is skipped and the property keeps its prior value. Otherwise Read
                            // steps onto the content and Value returns it, so
                            // <ConversationTopic>Budget</ConversationTopic> sets "Budget". This
                            // property has no Specified flag.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.ConversationTopic = text;
                            }
                            break;
                        }
                        case "UniqueRecipients":
                        {
                            // Gathers repeated children. A subtree reader confined to
                            // UniqueRecipients is walked with HasNode and ReadNext, and each child
                            // named String adds its text. Children with other names add nothing.
                            // For two children holding "a" and "b", the property becomes a
                            // two-element array, "a" then "b", in document order.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            // The loop ends when HasNode reports that the subtree reader has no
                            // further node, which happens at the end of the UniqueRecipients
                            // element.
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    // Read moves from the String start tag onto its text, and
                                    // Value returns that text. The ReadNext call after the block
                                    // then carries on from there to the next sibling.
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            // The array is assigned even when no String child matched. So a
                            // present but empty UniqueRecipients yields a zero-length array, while
                            // an absent element leaves the property untouched.
                            p1.UniqueRecipients = values.ToArray();
                            break;
                        }
                        case "GlobalUniqueRecipients":
                        {
                            // Uses the same String-child collection as UniqueRecipients and stores
                            // the result in GlobalUniqueRecipients.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.GlobalUniqueRecipients = values.ToArray();
                            break;
                        }
                        case "UniqueUnreadSenders":
                        {
                            // Uses the same String-child collection, stored in
                            // UniqueUnreadSenders.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.UniqueUnreadSenders = values.ToArray();
                            break;
                        }
                        case "GlobalUniqueUnreadSenders":
                        {
                            // Uses the same String-child collection, stored in
                            // GlobalUniqueUnreadSenders.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.GlobalUniqueUnreadSenders = values.ToArray();
                            break;
                        }
                        case "UniqueSenders":
                        {
                            // Uses the same String-child collection, stored in UniqueSenders.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.UniqueSenders = values.ToArray();
                            break;
                        }
                        case "GlobalUniqueSenders":
                        {
                            // Uses the same String-child collection, stored in
                            // GlobalUniqueSenders.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.GlobalUniqueSenders = values.ToArray();
                            break;
                        }
                        case "LastDeliveryTime":
                        {
                            // The text is parsed with Convert.ToDateTime, which follows the
                            // current culture's parsing rules. Text it cannot parse throws
                            // FormatException and ends the whole read. The Specified flag is set
                            // only after a successful conversion, so an empty element leaves both
                            // the value and the flag as they were.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.LastDeliveryTime = System.Convert.ToDateTime(text);
                                p1.LastDeliveryTimeSpecified = true;
                            }
                            break;
                        }
                        case "GlobalLastDeliveryTime":
                        {
                            // Parsed the same way as LastDeliveryTime, and
                            // GlobalLastDeliveryTimeSpecified is set only on success.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalLastDeliveryTime = System.Convert.ToDateTime(text);
                                p1.GlobalLastDeliveryTimeSpecified = true;
                            }
                            break;
                        }
                        // Categories are collected from String children in document order, like
                        // the recipient lists. A present element with no String children stores an
                        // empty array.
                        case "Categories":
                        {
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.Categories = values.ToArray();
                            break;
                        }
                        case "GlobalCategories":
                        {
                            // Uses the same String-child collection, stored in GlobalCategories.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "String")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.GlobalCategories = values.ToArray();
                            break;
                        }
                        case "FlagStatus":
                        {
                            // FlagStatusTypeConverter.FromString maps the text to the property's
                            // value. FlagStatusSpecified is set only when the element had content
                            // to convert.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.FlagStatus = FlagStatusTypeConverter.FromString(text);
                                p1.FlagStatusSpecified = true;
                            }
                            break;
                        }
                        case "GlobalFlagStatus":
                        {
                            // Uses the same converter as FlagStatus, so both fields accept the
                            // same set of texts.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalFlagStatus = FlagStatusTypeConverter.FromString(text);
                                p1.GlobalFlagStatusSpecified = true;
                            }
                            break;
                        }
                        // Convert.ToBoolean accepts "true" or "false" in any letter case. Other
                        // text, for example "1", throws FormatException. HasAttachmentsSpecified
                        // is set only after the conversion succeeds.
                        case "HasAttachments":
                        {
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.HasAttachments = System.Convert.ToBoolean(text);
                                p1.HasAttachmentsSpecified = true;
                            }
                            break;
                        }
                        case "GlobalHasAttachments":
                        {
                            // Converted like HasAttachments, with GlobalHasAttachmentsSpecified
                            // set only after success.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalHasAttachments = System.Convert.ToBoolean(text);
                                p1.GlobalHasAttachmentsSpecified = true;
                            }
                            break;
                        }
                        // Convert.ToInt32 parses the text using the current culture, so "12" sets
                        // MessageCount to 12 and marks it specified. Digits beyond the Int32 range
                        // throw OverflowException. <MessageCount></MessageCount> is not an empty
                        // element, so Read lands on its end tag, and the empty Value makes the
                        // conversion throw FormatException.
                        case "MessageCount":
                        {
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.MessageCount = System.Convert.ToInt32(text);
                                p1.MessageCountSpecified = true;
                            }
                            break;
                        }
                        case "GlobalMessageCount":
                        {
                            // Same integer conversion as MessageCount. The Global value and its
                            // flag are set only when the text parses.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalMessageCount = System.Convert.ToInt32(text);
                                p1.GlobalMessageCountSpecified = true;
                            }
                            break;
                        }
                        case "UnreadCount":
                        {
                            // Same integer conversion. For example, "0" sets UnreadCount to 0 and
                            // still sets UnreadCountSpecified, so a zero count is kept apart from
                            // an absent one.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.UnreadCount = System.Convert.ToInt32(text);
                                p1.UnreadCountSpecified = true;
                            }
                            break;
                        }
                        case "GlobalUnreadCount":
                        {
                            // Same integer conversion, filling GlobalUnreadCount and its flag.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalUnreadCount = System.Convert.ToInt32(text);
                                p1.GlobalUnreadCountSpecified = true;
                            }
                            break;
                        }
                        case "Size":
                        {
                            // Size is read as a 32-bit integer, so text above 2147483647 throws
                            // OverflowException instead of being stored.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.Size = System.Convert.ToInt32(text);
                                p1.SizeSpecified = true;
                            }
                            break;
                        }
                        case "GlobalSize":
                        {
                            // Same 32-bit conversion as Size, filling GlobalSize and its flag.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalSize = System.Convert.ToInt32(text);
                                p1.GlobalSizeSpecified = true;
                            }
                            break;
                        }
                        case "ItemClasses":
                        {
                            // Collected like the String lists, but the child name matched is
                            // ItemClass. Children named String are therefore ignored here.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "ItemClass")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.ItemClasses = values.ToArray();
                            break;
                        }
                        case "GlobalItemClasses":
                        {
                            // Uses the same ItemClass-child collection, stored in
                            // GlobalItemClasses.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            while (HasNode(subtree))
                            {
                                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (subtree.LocalName == "ItemClass")))
                                {
                                    subtree.Read();
                                    string text = subtree.Value;
                                    values.Add(text);
                                }
                                ReadNext(subtree);
                            }
                            p1.GlobalItemClasses = values.ToArray();
                            break;
                        }
                        case "Importance":
                        {
                            // ImportanceChoicesTypeConverter.FromString maps the text, and
                            // ImportanceSpecified records that a value was read.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.Importance = ImportanceChoicesTypeConverter.FromString(text);
                                p1.ImportanceSpecified = true;
                            }
                            break;
                        }
                        case "GlobalImportance":
                        {
                            // Shares the Importance converter, so both fields accept the same
                            // texts.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalImportance = ImportanceChoicesTypeConverter.FromString(text);
                                p1.GlobalImportanceSpecified = true;
                            }
                            break;
                        }
                        // ItemIds may mix id kinds. Each child is matched by name against four id
                        // elements, deserialized by that kind's serializer, and added to one
                        // BaseItemIdType list in document order. A child whose name is none of the
                        // four is dropped rather than failing the read.
                        case "ItemIds":
                        {
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<BaseItemIdType> ids = new System.Collections.Generic.List<BaseItemIdType>();
                            while (HasNode(subtree))
                            {
                                // Id entries are taken only from element nodes. Text and end tags
                                // inside the list pass straight to the ReadNext at the bottom of
                                // the loop.
                                if ((p0.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    // The four names are distinct, so the order of these tests
                                    // never changes which serializer handles a given child.
                                    if ((subtree.LocalName == "RecurringMasterItemId"))
                                    {
                                        recurringMasterItemIdSerializer = RecurringMasterItemIdTypeSerializer.GetSerializer("RecurringMasterItemId");
                                        // The nested serializer reads from a further subtree of
                                        // the child. Its result is added as-is, so the list holds
                                        // whatever object that serializer returned for the entry.
                                        ids.Add(((BaseItemIdType)(recurringMasterItemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                        // SkipToEnd is called with the child's name after the
                                        // nested read, the same step used for single nested
                                        // elements.
                                        SkipToEnd(p0, "RecurringMasterItemId");
                                    }
                                    else
                                    {
                                        if ((subtree.LocalName == "RecurringMasterItemIdRanges"))
                                        {
                                            recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesTypeSerializer.GetSerializer("RecurringMasterItemIdRanges");
                                            ids.Add(((BaseItemIdType)(recurringMasterItemIdRangesSerializer.Deserialize(subtree.ReadSubtree()))));
                                            SkipToEnd(p0, "RecurringMasterItemIdRanges");
                                        }
                                        else
                                        {
                                            if ((subtree.LocalName == "ItemId"))
                                            {
                                                itemIdSerializer = ItemIdTypeSerializer.GetSerializer("ItemId");
                                                ids.Add(((BaseItemIdType)(itemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                                SkipToEnd(p0, "ItemId");
                                            }
                                            else
                                            {
                                                if ((subtree.LocalName == "OccurrenceItemId"))
                                                {
                                                    occurrenceItemIdSerializer = OccurrenceItemIdTypeSerializer.GetSerializer("OccurrenceItemId");
                                                    ids.Add(((BaseItemIdType)(occurrenceItemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                                    SkipToEnd(p0, "OccurrenceItemId");
                                                }
                                            }
                                        }
                                    }
                                }
                                // ReadNext runs after every node in the list, matched or not. This
                                // is what moves the loop forward when a child is ignored.
                                ReadNext(subtree);
                            }
                            // An ItemIds element with no recognized children stores an empty
                            // array, not null.
                            p1.ItemIds = ids.ToArray();
                            break;
                        }
                        case "GlobalItemIds":
                        {
                            // GlobalItemIds accepts the same four id kinds as ItemIds. Only the
                            // order of the name tests differs, and that has no effect on the
                            // result.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<BaseItemIdType> ids = new System.Collections.Generic.List<BaseItemIdType>();
                            while (HasNode(subtree))
                            {
                                if ((p0.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if ((subtree.LocalName == "RecurringMasterItemIdRanges"))
                                    {
                                        recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesTypeSerializer.GetSerializer("RecurringMasterItemIdRanges");
                                        ids.Add(((BaseItemIdType)(recurringMasterItemIdRangesSerializer.Deserialize(subtree.ReadSubtree()))));
                                        SkipToEnd(p0, "RecurringMasterItemIdRanges");
                                    }
                                    else
                                    {
                                        if ((subtree.LocalName == "ItemId"))
                                        {
                                            itemIdSerializer = ItemIdTypeSerializer.GetSerializer("ItemId");
                                            ids.Add(((BaseItemIdType)(itemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                            SkipToEnd(p0, "ItemId");
                                        }
                                        else
                                        {
                                            if ((subtree.LocalName == "OccurrenceItemId"))
                                            {
                                                occurrenceItemIdSerializer = OccurrenceItemIdTypeSerializer.GetSerializer("OccurrenceItemId");
                                                ids.Add(((BaseItemIdType)(occurrenceItemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                                SkipToEnd(p0, "OccurrenceItemId");
                                            }
                                            else
                                            {
                                                if ((subtree.LocalName == "RecurringMasterItemId"))
                                                {
                                                    recurringMasterItemIdSerializer = RecurringMasterItemIdTypeSerializer.GetSerializer("RecurringMasterItemId");
                                                    ids.Add(((BaseItemIdType)(recurringMasterItemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                                    SkipToEnd(p0, "RecurringMasterItemId");
                                                }
                                            }
                                        }
                                    }
                                }
                                ReadNext(subtree);
                            }
                            // Like ItemIds, an element with no matching children leaves
                            // GlobalItemIds as a zero-length array.
                            p1.GlobalItemIds = ids.ToArray();
                            break;
                        }
                        case "LastModifiedTime":
                        {
                            if (!(p0.IsEmptyElement))
                            {
                                // Parsed like LastDeliveryTime. LastModifiedTimeSpecified is set
                                // only after the text converts.
                                p0.Read();
                                string text = p0.Value;
                                p1.LastModifiedTime = System.Convert.ToDateTime(text);
                                p1.LastModifiedTimeSpecified = true;
                            }
                            break;
                        }
                        case "InstanceKey":
                        {
                            // The text is base64 and is decoded into a byte array, so text that is
                            // not valid base64 throws FormatException. No Specified flag is set
                            // for this property.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.InstanceKey = System.Convert.FromBase64String(text);
                            }
                            break;
                        }
                        case "Preview":
                        {
                            // Preview is stored as raw text, exactly like ConversationTopic, and
                            // has no Specified flag.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.Preview = text;
                            }
                            break;
                        }
                        case "NextPredictedAction":
                        {
                            // PredictedActionTypeConverter maps the text to a value, and
                            // NextPredictedActionSpecified is set only after that succeeds.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.NextPredictedAction = PredictedActionTypeConverter.FromString(text);
                                p1.NextPredictedActionSpecified = true;
                            }
                            break;
                        }
                        case "GroupingAction":
                        {
                            // Uses the same converter as NextPredictedAction, so both properties
                            // share one set of accepted texts.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GroupingAction = PredictedActionTypeConverter.FromString(text);
                                p1.GroupingActionSpecified = true;
                            }
                            break;
                        }
                        case "MailboxScope":
                        {
                            // MailboxSearchLocationTypeConverter maps the text, and
                            // MailboxScopeSpecified is set only after the conversion succeeds.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.MailboxScope = MailboxSearchLocationTypeConverter.FromString(text);
                                p1.MailboxScopeSpecified = true;
                            }
                            break;
                        }
                        case "IconIndex":
                        {
                            // IconIndexTypeConverter maps the text, and IconIndexSpecified is set
                            // only after the conversion succeeds.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.IconIndex = IconIndexTypeConverter.FromString(text);
                                p1.IconIndexSpecified = true;
                            }
                            break;
                        }
                        case "GlobalIconIndex":
                        {
                            // Uses the same converter as IconIndex, filling GlobalIconIndex and
                            // its flag.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalIconIndex = IconIndexTypeConverter.FromString(text);
                                p1.GlobalIconIndexSpecified = true;
                            }
                            break;
                        }
                        case "DraftItemIds":
                        {
                            // DraftItemIds accepts the same four id kinds as ItemIds and stores
                            // them in document order. Unknown child names are skipped, and an
                            // element with no matches gives an empty array.
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<BaseItemIdType> ids = new System.Collections.Generic.List<BaseItemIdType>();
                            while (HasNode(subtree))
                            {
                                if ((p0.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if ((subtree.LocalName == "RecurringMasterItemIdRanges"))
                                    {
                                        recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesTypeSerializer.GetSerializer("RecurringMasterItemIdRanges");
                                        ids.Add(((BaseItemIdType)(recurringMasterItemIdRangesSerializer.Deserialize(subtree.ReadSubtree()))));
                                        SkipToEnd(p0, "RecurringMasterItemIdRanges");
                                    }
                                    else
                                    {
                                        if ((subtree.LocalName == "OccurrenceItemId"))
                                        {
                                            occurrenceItemIdSerializer = OccurrenceItemIdTypeSerializer.GetSerializer("OccurrenceItemId");
                                            ids.Add(((BaseItemIdType)(occurrenceItemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                            SkipToEnd(p0, "OccurrenceItemId");
                                        }
                                        else
                                        {
                                            if ((subtree.LocalName == "ItemId"))
                                            {
                                                itemIdSerializer = ItemIdTypeSerializer.GetSerializer("ItemId");
                                                ids.Add(((BaseItemIdType)(itemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                                SkipToEnd(p0, "ItemId");
                                            }
                                            else
                                            {
                                                if ((subtree.LocalName == "RecurringMasterItemId"))
                                                {
                                                    recurringMasterItemIdSerializer = RecurringMasterItemIdTypeSerializer.GetSerializer("RecurringMasterItemId");
                                                    ids.Add(((BaseItemIdType)(recurringMasterItemIdSerializer.Deserialize(subtree.ReadSubtree()))));
                                                    SkipToEnd(p0, "RecurringMasterItemId");
                                                }
                                            }
                                        }
                                    }
                                }
                                ReadNext(subtree);
                            }
                            p1.DraftItemIds = ids.ToArray();
                            break;
                        }
                        case "HasIrm":
                        {
                            // Converted with Convert.ToBoolean like HasAttachments, so only "true"
                            // or "false" in any letter case are accepted.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.HasIrm = System.Convert.ToBoolean(text);
                                p1.HasIrmSpecified = true;
                            }
                            break;
                        }
                        case "GlobalHasIrm":
                        {
                            // Same Boolean conversion, filling GlobalHasIrm and its flag.
                            if (!(p0.IsEmptyElement))
                            {
                                p0.Read();
                                string text = p0.Value;
                                p1.GlobalHasIrm = System.Convert.ToBoolean(text);
                                p1.GlobalHasIrmSpecified = true;
                            }
                            break;
                        }
                    }
                }
                // AdvanceAfterNode decides whether the reader takes one more ReadNext step after
                // the dispatch. The loop condition is tested only after this, so the current node
                // is always dispatched before MoveNext is consulted.
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
    
    /// <summary>
    /// Fills a DeleteAttachmentResponseMessageType. Only RootItemId is read here, and every other
    /// element or attribute goes to the general response-message serializer together with the same
    /// target object.
    /// </summary>
    internal class DeleteAttachmentResponseMessageTypeSerializer : XmlTypeSerializer<DeleteAttachmentResponseMessageType>
    {
        
        /// <summary>
        /// Fetched once in the constructor under a null name and kept for this instance's lifetime.
        /// Every name other than RootItemId is routed through it.
        /// </summary>
        private ResponseMessageTypeSerializer baseSerializer;
        
        /// <summary>
        /// Reassigned from the cache each time a RootItemId element is met, and null until then.
        /// </summary>
        private RootItemIdTypeSerializer rootItemIdSerializer;
        
        /// <summary>
        /// Cache lookup by name, with create-and-register on a miss. Two calls with the same name
        /// return one shared instance.
        /// </summary>
        public static DeleteAttachmentResponseMessageTypeSerializer GetSerializer(string p0)
        {
            DeleteAttachmentResponseMessageTypeSerializer serializer = SerializerCache.Find<DeleteAttachmentResponseMessageTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new DeleteAttachmentResponseMessageTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The base serializer is requested under a null name rather than an element name. Subclass
        /// serializers in this document that use ResponseMessageTypeSerializer therefore share that
        /// one cache entry.
        /// </summary>
        public DeleteAttachmentResponseMessageTypeSerializer(string p0) : 
                base(p0)
        {
            baseSerializer = ResponseMessageTypeSerializer.GetSerializer(null);
        }
        
        /// <summary>
        /// Uses the same read loop as the other serializers, so dispatch, optional advance and
        /// MoveNext run in that order for each node.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, DeleteAttachmentResponseMessageType p1)
        {
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // RootItemId is read whole through a subtree reader by its own serializer. The
                    // result replaces any earlier RootItemId on p1.
                    if ((p0.LocalName == "RootItemId"))
                    {
                        rootItemIdSerializer = RootItemIdTypeSerializer.GetSerializer("RootItemId");
                        p1.RootItemId = rootItemIdSerializer.Deserialize(p0.ReadSubtree());
                        SkipToEnd(p0, "RootItemId");
                    }
                    else
                    {
                        // The same reader and target go to the base serializer, so response fields
                        // that are not specific to this type are filled on p1 without being
                        // handled here.
                        baseSerializer.ReadInto(p0, p1);
                    }
                }
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
    
    /// <summary>
    /// Fills an AttachmentInfoResponseMessageType. It handles the Attachments list itself and
    /// passes every other name to the response-message serializer kept in baseSerializer.
    /// </summary>
    internal class AttachmentInfoResponseMessageTypeSerializer : XmlTypeSerializer<AttachmentInfoResponseMessageType>
    {
        
        /// <summary>
        /// Obtained once in the constructor under a null name. It receives every element except
        /// Attachments.
        /// </summary>
        private ResponseMessageTypeSerializer baseSerializer;
        
        /// <summary>
        /// Set from the cache only when a FileAttachment child is met inside Attachments.
        /// </summary>
        private FileAttachmentTypeSerializer fileAttachmentSerializer;
        
        /// <summary>
        /// Set from the cache only when an ItemAttachment child is met inside Attachments.
        /// </summary>
        private ItemAttachmentTypeSerializer itemAttachmentSerializer;
        
        /// <summary>
        /// Returns the cached instance for p0, creating and registering one only when Find returns
        /// null.
        /// </summary>
        public static AttachmentInfoResponseMessageTypeSerializer GetSerializer(string p0)
        {
            AttachmentInfoResponseMessageTypeSerializer serializer = SerializerCache.Find<AttachmentInfoResponseMessageTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new AttachmentInfoResponseMessageTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Captures the response-message serializer once, so ReadInto can delegate without a cache
        /// lookup for each element.
        /// </summary>
        public AttachmentInfoResponseMessageTypeSerializer(string p0) : 
                base(p0)
        {
            baseSerializer = ResponseMessageTypeSerializer.GetSerializer(null);
        }
        
        /// <summary>
        /// Same loop shape as the other serializers. Only the Attachments element is handled
        /// locally.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, AttachmentInfoResponseMessageType p1)
        {
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // Attachments is read through a subtree reader, so the loop below stays inside
                    // this element and its children.
                    if ((p0.LocalName == "Attachments"))
                    {
                        System.Xml.XmlReader subtree = p0.ReadSubtree();
                        System.Collections.Generic.List<AttachmentType> attachments = new System.Collections.Generic.List<AttachmentType>();
                        // Children named FileAttachment or ItemAttachment are each deserialized by
                        // their own serializer and added as AttachmentType in document order.
                        // Other child names are skipped.
                        while (HasNode(subtree))
                        {
                            if ((p0.NodeType == System.Xml.XmlNodeType.Element))
                            {
                                // The two names are distinct, so which branch is tested first does
                                // not change the outcome.
                                if ((subtree.LocalName == "FileAttachment"))
                                {
                                    fileAttachmentSerializer = FileAttachmentTypeSerializer.GetSerializer("FileAttachment");
                                    attachments.Add(((AttachmentType)(fileAttachmentSerializer.Deserialize(subtree.ReadSubtree()))));
                                    SkipToEnd(p0, "FileAttachment");
                                }
                                else
                                {
                                    if ((subtree.LocalName == "ItemAttachment"))
                                    {
                                        itemAttachmentSerializer = ItemAttachmentTypeSerializer.GetSerializer("ItemAttachment");
                                        attachments.Add(((AttachmentType)(itemAttachmentSerializer.Deserialize(subtree.ReadSubtree()))));
                                        SkipToEnd(p0, "ItemAttachment");
                                    }
                                }
                            }
                            // The subtree reader advances after every node, whether matched or
                            // not, so HasNode eventually reports the end of Attachments.
                            ReadNext(subtree);
                        }
                        // Assigned even when no attachment matched, so an empty Attachments
                        // element yields a zero-length array.
                        p1.Attachments = attachments.ToArray();
                    }
                    else
                    {
                        // Every element other than Attachments is handed to the response-message
                        // serializer with the same target.
                        baseSerializer.ReadInto(p0, p1);
                    }
                }
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
    
    /// <summary>
    /// Fills an ItemInfoResponseMessageType. Items is handled here, and everything else goes to the
    /// response-message serializer.
    /// </summary>
    internal class ItemInfoResponseMessageTypeSerializer : XmlTypeSerializer<ItemInfoResponseMessageType>
    {
        
        /// <summary>
        /// Obtained once under a null name in the constructor. It receives all names except Items.
        /// </summary>
        private ResponseMessageTypeSerializer baseSerializer;
        
        /// <summary>
        /// Reassigned from the cache each time an Items element is read.
        /// </summary>
        private ArrayOfRealItemsTypeSerializer itemsSerializer;
        
        /// <summary>
        /// Returns the cached instance for p0, or creates and registers a new one on a miss. The
        /// serializers below request it under a null name as their own base.
        /// </summary>
        public static ItemInfoResponseMessageTypeSerializer GetSerializer(string p0)
        {
            ItemInfoResponseMessageTypeSerializer serializer = SerializerCache.Find<ItemInfoResponseMessageTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new ItemInfoResponseMessageTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Captures the response-message serializer once, so each delegated element reuses that
        /// single instance.
        /// </summary>
        public ItemInfoResponseMessageTypeSerializer(string p0) : 
                base(p0)
        {
            baseSerializer = ResponseMessageTypeSerializer.GetSerializer(null);
        }
        
        /// <summary>
        /// Same loop shape as the other serializers. Only Items is read here.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, ItemInfoResponseMessageType p1)
        {
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    if ((p0.LocalName == "Items"))
                    {
                        // Items is passed whole to ArrayOfRealItemsTypeSerializer, and the object
                        // it returns is stored in p1.Items as a single value.
                        itemsSerializer = ArrayOfRealItemsTypeSerializer.GetSerializer("Items");
                        p1.Items = itemsSerializer.Deserialize(p0.ReadSubtree());
                        SkipToEnd(p0, "Items");
                    }
                    else
                    {
                        // All other names go to the response-message serializer, which fills the
                        // shared response fields on the same p1.
                        baseSerializer.ReadInto(p0, p1);
                    }
                }
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
    
    /// <summary>
    /// Fills an UpdateItemInRecoverableItemsResponseMessageType with a three-level chain.
    /// Attachments and ConflictResults are read here, other names go to the item-info serializer,
    /// which reads Items and passes the rest to the response-message serializer.
    /// </summary>
    internal class UpdateItemInRecoverableItemsResponseMessageTypeSerializer : XmlTypeSerializer<UpdateItemInRecoverableItemsResponseMessageType>
    {
        
        /// <summary>
        /// Obtained once in the constructor under a null name. It is the next level of the chain
        /// and handles Items.
        /// </summary>
        private ItemInfoResponseMessageTypeSerializer baseSerializer;
        
        /// <summary>
        /// Set from the cache only when an ItemAttachment child appears in Attachments.
        /// </summary>
        private ItemAttachmentTypeSerializer itemAttachmentSerializer;
        
        /// <summary>
        /// Set from the cache only when a FileAttachment child appears in Attachments.
        /// </summary>
        private FileAttachmentTypeSerializer fileAttachmentSerializer;
        
        /// <summary>
        /// Reassigned from the cache each time a ConflictResults element is read.
        /// </summary>
        private ConflictResultsTypeSerializer conflictResultsSerializer;
        
        /// <summary>
        /// Cache lookup by name, with create-and-register on a miss.
        /// </summary>
        public static UpdateItemInRecoverableItemsResponseMessageTypeSerializer GetSerializer(string p0)
        {
            UpdateItemInRecoverableItemsResponseMessageTypeSerializer serializer = SerializerCache.Find<UpdateItemInRecoverableItemsResponseMessageTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new UpdateItemInRecoverableItemsResponseMessageTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// The base is the item-info serializer rather than the response-message one, which links
        /// this type into the longer chain.
        /// </summary>
        public UpdateItemInRecoverableItemsResponseMessageTypeSerializer(string p0) : 
                base(p0)
        {
            baseSerializer = ItemInfoResponseMessageTypeSerializer.GetSerializer(null);
        }
        
        /// <summary>
        /// Same loop shape as the other serializers, using a switch because two names are handled
        /// locally.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, UpdateItemInRecoverableItemsResponseMessageType p1)
        {
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string localName = p0.LocalName;
                    switch (localName)
                    {
                        // Collects ItemAttachment and FileAttachment children into one list in
                        // document order, like the attachment info serializer. Only the order of
                        // the name tests differs.
                        case "Attachments":
                        {
                            System.Xml.XmlReader subtree = p0.ReadSubtree();
                            System.Collections.Generic.List<AttachmentType> attachments = new System.Collections.Generic.List<AttachmentType>();
                            while (HasNode(subtree))
                            {
                                if ((p0.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    if ((subtree.LocalName == "ItemAttachment"))
                                    {
                                        itemAttachmentSerializer = ItemAttachmentTypeSerializer.GetSerializer("ItemAttachment");
                                        attachments.Add(((AttachmentType)(itemAttachmentSerializer.Deserialize(subtree.ReadSubtree()))));
                                        SkipToEnd(p0, "ItemAttachment");
                                    }
                                    else
                                    {
                                        if ((subtree.LocalName == "FileAttachment"))
                                        {
                                            fileAttachmentSerializer = FileAttachmentTypeSerializer.GetSerializer("FileAttachment");
                                            attachments.Add(((AttachmentType)(fileAttachmentSerializer.Deserialize(subtree.ReadSubtree()))));
                                            SkipToEnd(p0, "FileAttachment");
                                        }
                                    }
                                }
                                ReadNext(subtree);
                            }
                            // A present Attachments element with no recognized children stores an
                            // empty array.
                            p1.Attachments = attachments.ToArray();
                            break;
                        }
                        // ConflictResults is read through its own serializer from a subtree of
                        // this element, then SkipToEnd is called with the element's name.
                        case "ConflictResults":
                        {
                            conflictResultsSerializer = ConflictResultsTypeSerializer.GetSerializer("ConflictResults");
                            p1.ConflictResults = conflictResultsSerializer.Deserialize(p0.ReadSubtree());
                            SkipToEnd(p0, "ConflictResults");
                            break;
                        }
                        // Any other name, including Items, is passed down the chain with the same
                        // reader and target.
                        default:
                        {
                            baseSerializer.ReadInto(p0, p1);
                            break;
                        }
                    }
                }
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
    
    /// <summary>
    /// Fills a ConflictResultsType, whose only field read from XML is Count. It has no base
    /// serializer, so any other node is passed over by the loop.
    /// </summary>
    internal class ConflictResultsTypeSerializer : XmlTypeSerializer<ConflictResultsType>
    {
        
        /// <summary>
        /// Returns the cached instance for p0, or creates and registers one on a miss. It is
        /// requested under the name "ConflictResults" by both update serializers.
        /// </summary>
        public static ConflictResultsTypeSerializer GetSerializer(string p0)
        {
            ConflictResultsTypeSerializer serializer = SerializerCache.Find<ConflictResultsTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new ConflictResultsTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Only passes the name to the base class, since no nested serializers are needed.
        /// </summary>
        public ConflictResultsTypeSerializer(string p0) : 
                base(p0)
        {
        }
        
        /// <summary>
        /// Same loop shape as the other serializers, with a single name test.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, ConflictResultsType p1)
        {
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // Count is read only from a non-empty element, so <Count/> leaves the value
                    // unchanged. <Count>2</Count> steps onto the text "2" and sets Count to 2. No
                    // Specified flag is involved.
                    if (((p0.LocalName == "Count") 
                                && (p0.IsEmptyElement != true)))
                    {
                        p0.Read();
                        string text = p0.Value;
                        // Text outside the Int32 range throws OverflowException, and non-numeric
                        // text throws FormatException.
                        p1.Count = System.Convert.ToInt32(text);
                    }
                }
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
    
    /// <summary>
    /// Fills an UpdateItemResponseMessageType. ConflictResults is read here, and all other names go
    /// to the item-info serializer, which reads Items and passes the remainder to the
    /// response-message serializer.
    /// </summary>
    internal class UpdateItemResponseMessageTypeSerializer : XmlTypeSerializer<UpdateItemResponseMessageType>
    {
        
        /// <summary>
        /// Obtained once in the constructor under a null name, giving the same item-info instance
        /// that the recoverable-items serializer uses.
        /// </summary>
        private ItemInfoResponseMessageTypeSerializer baseSerializer;
        
        /// <summary>
        /// Reassigned from the cache each time a ConflictResults element is met.
        /// </summary>
        private ConflictResultsTypeSerializer conflictResultsSerializer;
        
        /// <summary>
        /// Cache lookup by name, with create-and-register on a miss.
        /// </summary>
        public static UpdateItemResponseMessageTypeSerializer GetSerializer(string p0)
        {
            UpdateItemResponseMessageTypeSerializer serializer = SerializerCache.Find<UpdateItemResponseMessageTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new UpdateItemResponseMessageTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Links this serializer to the item-info level of the chain rather than directly to the
        /// response-message serializer.
        /// </summary>
        public UpdateItemResponseMessageTypeSerializer(string p0) : 
                base(p0)
        {
            baseSerializer = ItemInfoResponseMessageTypeSerializer.GetSerializer(null);
        }
        
        /// <summary>
        /// Same loop shape as the other serializers, with one name handled locally.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, UpdateItemResponseMessageType p1)
        {
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // ConflictResults is read whole through a subtree reader, so its Count lands
                    // on a new ConflictResultsType stored in p1.
                    if ((p0.LocalName == "ConflictResults"))
                    {
                        conflictResultsSerializer = ConflictResultsTypeSerializer.GetSerializer("ConflictResults");
                        p1.ConflictResults = conflictResultsSerializer.Deserialize(p0.ReadSubtree());
                        SkipToEnd(p0, "ConflictResults");
                    }
                    else
                    {
                        // Every other name, including Items, is delegated with the same reader and
                        // target.
                        baseSerializer.ReadInto(p0, p1);
                    }
                }
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
    
    /// <summary>
    /// Fills a FindFolderResponseMessageType. It reads RootFolder itself and passes every other
    /// name to the response-message serializer.
    /// </summary>
    internal class FindFolderResponseMessageTypeSerializer : XmlTypeSerializer<FindFolderResponseMessageType>
    {
        
        /// <summary>
        /// Obtained once in the constructor under a null name, shared through the cache with the
        /// other response-message subclasses here.
        /// </summary>
        private ResponseMessageTypeSerializer baseSerializer;
        
        /// <summary>
        /// Reassigned from the cache, under the name "RootFolder", each time that element is read.
        /// </summary>
        private FindFolderParentTypeSerializer rootFolderSerializer;
        
        /// <summary>
        /// Returns the cached instance for p0, creating and registering one only on a miss.
        /// </summary>
        public static FindFolderResponseMessageTypeSerializer GetSerializer(string p0)
        {
            FindFolderResponseMessageTypeSerializer serializer = SerializerCache.Find<FindFolderResponseMessageTypeSerializer>(p0);
            if ((serializer == null))
            {
                serializer = new FindFolderResponseMessageTypeSerializer(p0);
                SerializerCache.Register(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Captures the response-message serializer once, so elements other than RootFolder are
        /// delegated to that instance.
        /// </summary>
        public FindFolderResponseMessageTypeSerializer(string p0) : 
                base(p0)
        {
            baseSerializer = ResponseMessageTypeSerializer.GetSerializer(null);
        }
        
        /// <summary>
        /// Same loop shape as the other serializers. Only RootFolder is handled locally.
        /// </summary>
        public override void ReadInto(System.Xml.XmlReader p0, FindFolderResponseMessageType p1)
        {
            if (IsBeforeContent(p0))
            {
                ReadNext(p0);
            }
            do
            {
                if (((p0.NodeType == System.Xml.XmlNodeType.Element) 
                            || (p0.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    if ((p0.LocalName == "RootFolder"))
                    {
                        // RootFolder is deserialized by FindFolderParentTypeSerializer from a
                        // subtree of this element, and the result replaces any earlier RootFolder
                        // on p1.
                        rootFolderSerializer = FindFolderParentTypeSerializer.GetSerializer("RootFolder");
                        p1.RootFolder = rootFolderSerializer.Deserialize(p0.ReadSubtree());
                        SkipToEnd(p0, "RootFolder");
                    }
                    else
                    {
                        // All other names go to the response-message serializer, which fills the
                        // shared response fields on the same target.
                        baseSerializer.ReadInto(p0, p1);
                    }
                }
                if (AdvanceAfterNode)
                {
                    ReadNext(p0);
                }
            }
            while (MoveNext(p0));
        }
    }
}
