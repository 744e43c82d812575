/*
 * Turns Exchange Web Services conversation and response-message objects into XML by writing their
 * fields, one element at a time, to an XmlWriter. Each serializer is obtained through a static Get
 * that looks up an instance in SerializerCache by namespace and element name, and creates and
 * registers one only when the lookup misses. A response-message serializer holds a base serializer
 * fetched with a null element name, which writes only inner content. The derived fields therefore
 * follow the inherited ones inside the same outer element. Item ids and attachments go to further
 * cached serializers chosen by exact runtime type, and optional scalar fields are written only
 * when their Specified flag is set.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Client
{
    /// <summary>
    /// Writes a Conversation as a flat sequence of child elements in the types namespace, wrapped
    /// in ElementName when one is set. Elements appear in the order of the statements in Serialize,
    /// so moving a block changes the order of elements in the output XML.
    /// </summary>
    internal class ConversationSerializer : XmlElementSerializer<Conversation>
    {
        /// <summary>
        /// Returns the cached serializer for this element name and namespace, or builds one and
        /// registers it. Callers always go through here rather than the constructor, so a repeated
        /// name and namespace pair gets the same instance back.
        /// </summary>
        public static ConversationSerializer Get(string elementName, string xmlNamespace)
        {
            // The lookup key is the namespace, a slash, then the element name. For example,
            // ("Conversation", "ns") gives "ns/Conversation". A null element name concatenates as
            // empty, so ("ns") with no name gives "ns/", which keeps the inline (unwrapped)
            // variant apart from named ones.
            ConversationSerializer serializer = SerializerCache.Find<ConversationSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                // On a miss a new instance is created and added, so later calls with the same pair
                // hit the cache and do not construct again.
                serializer = new ConversationSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Only records the element name and namespace through the base class. Child serializers
        /// are fetched lazily inside Serialize, not here.
        /// </summary>
        public ConversationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Precondition: value must not be null, because its properties are read without a check.
        /// Reference-typed parts are skipped when null. Value-typed parts are gated by their
        /// Specified flags, because a value type cannot signal absence by being null.
        /// </summary>
        public override void Serialize(XmlWriter writer, Conversation value)
        {
            // A null ElementName means the caller owns the enclosing element, and only the inner
            // children are written. The same condition guards the closing WriteEndElement at the
            // bottom, so start and end stay balanced.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            if (value.ConversationId != null)
            {
                // The conversation id is written as an element named ConversationId through the
                // ItemId serializer. The field is overwritten with the cached instance each time
                // instead of being kept from construction.
                this.itemIdSerializer = ItemIdSerializer.Get("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.Serialize(writer, value.ConversationId);
            }
            // Written without a null check of its own. Whether a null topic produces an element is
            // decided by XmlValueWriter under the OmitIfNull mode.
            XmlValueWriter.WriteString(writer, value.ConversationTopic, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            // Each string collection follows the same pattern. A null collection writes nothing,
            // while an empty non-null collection still writes an empty wrapper element. For
            // example, a UniqueRecipients list of two addresses gives one UniqueRecipients element
            // holding two String children.
            if (value.UniqueRecipients != null)
            {
                // The wrapper uses the literal prefix "t" with the types namespace, rather than
                // asking XmlPrefixes as the outer element does.
                writer.WriteStartElement("t", "UniqueRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value1 in value.UniqueRecipients)
                {
                    // Every entry becomes a child element named String. Null entries are passed to
                    // the writer with OmitIfNull rather than being filtered out here.
                    XmlValueWriter.WriteString(writer, value1, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            // The Global-prefixed members mirror their plain counterparts and are serialized the
            // same way, each as its own sibling element directly after its plain one.
            if (value.GlobalUniqueRecipients != null)
            {
                writer.WriteStartElement("t", "GlobalUniqueRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value2 in value.GlobalUniqueRecipients)
                {
                    XmlValueWriter.WriteString(writer, value2, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            if (value.UniqueUnreadSenders != null)
            {
                writer.WriteStartElement("t", "UniqueUnreadSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value3 in value.UniqueUnreadSenders)
                {
                    XmlValueWriter.WriteString(writer, value3, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            if (value.GlobalUniqueUnreadSenders != null)
            {
                writer.WriteStartElement("t", "GlobalUniqueUnreadSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value4 in value.GlobalUniqueUnreadSenders)
                {
                    XmlValueWriter.WriteString(writer, value4, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            if (value.UniqueSenders != null)
            {
                writer.WriteStartElement("t", "UniqueSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value5 in value.UniqueSenders)
                {
                    XmlValueWriter.WriteString(writer, value5, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            if (value.GlobalUniqueSenders != null)
            {
                writer.WriteStartElement("t", "GlobalUniqueSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value6 in value.GlobalUniqueSenders)
                {
                    XmlValueWriter.WriteString(writer, value6, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            // A date is written only when its Specified flag is true. If the flag is false,
            // nothing is emitted, even when LastDeliveryTime holds a non-default value.
            if (value.LastDeliveryTimeSpecified)
            {
                XmlValueWriter.WriteDateTime(writer, value.LastDeliveryTime, "LastDeliveryTime", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalLastDeliveryTimeSpecified)
            {
                XmlValueWriter.WriteDateTime(writer, value.GlobalLastDeliveryTime, "GlobalLastDeliveryTime", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.Categories != null)
            {
                writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value7 in value.Categories)
                {
                    XmlValueWriter.WriteString(writer, value7, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            if (value.GlobalCategories != null)
            {
                writer.WriteStartElement("t", "GlobalCategories", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value8 in value.GlobalCategories)
                {
                    XmlValueWriter.WriteString(writer, value8, "String", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            // Enum values go through WriteEnum, which turns the member into element text. The same
            // flag gating applies to every enum field below.
            if (value.FlagStatusSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.FlagStatus, "FlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalFlagStatusSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.GlobalFlagStatus, "GlobalFlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.HasAttachmentsSpecified)
            {
                XmlValueWriter.WriteBoolean(writer, value.HasAttachments, "HasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalHasAttachmentsSpecified)
            {
                XmlValueWriter.WriteBoolean(writer, value.GlobalHasAttachments, "GlobalHasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            // The counters and sizes are Int32 values. Each pair (plain, then Global) is written
            // only when its own flag is set, so one of a pair can appear without the other.
            if (value.MessageCountSpecified)
            {
                XmlValueWriter.WriteInt32(writer, value.MessageCount, "MessageCount", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalMessageCountSpecified)
            {
                XmlValueWriter.WriteInt32(writer, value.GlobalMessageCount, "GlobalMessageCount", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.UnreadCountSpecified)
            {
                XmlValueWriter.WriteInt32(writer, value.UnreadCount, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalUnreadCountSpecified)
            {
                XmlValueWriter.WriteInt32(writer, value.GlobalUnreadCount, "GlobalUnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.SizeSpecified)
            {
                XmlValueWriter.WriteInt32(writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalSizeSpecified)
            {
                XmlValueWriter.WriteInt32(writer, value.GlobalSize, "GlobalSize", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.ItemClasses != null)
            {
                writer.WriteStartElement("t", "ItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value9 in value.ItemClasses)
                {
                    // Unlike the other string lists, the item class collections name each child
                    // ItemClass instead of String.
                    XmlValueWriter.WriteString(writer, value9, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            if (value.GlobalItemClasses != null)
            {
                writer.WriteStartElement("t", "GlobalItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string value10 in value.GlobalItemClasses)
                {
                    XmlValueWriter.WriteString(writer, value10, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
                }
                writer.WriteEndElement();
            }
            if (value.ImportanceSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.Importance, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalImportanceSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.GlobalImportance, "GlobalImportance", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            // ItemIds holds BaseItemId references, so the concrete element to write is chosen per
            // entry at run time.
            if (value.ItemIds != null)
            {
                writer.WriteStartElement("t", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (BaseItemId itemId in value.ItemIds)
                {
                    // The comparison uses the exact runtime type, not "is". An entry whose type is
                    // a subclass of these four, or any other BaseItemId type, matches no branch
                    // and is left out of the output. A null entry would throw at GetType.
                    if (itemId.GetType() == typeof(RecurringMasterItemId))
                    {
                        // Each branch fetches the serializer for the element name matching the
                        // type and casts the entry before serializing. At most one branch runs per
                        // entry, because the exact types are distinct.
                        this.recurringMasterItemIdSerializer = RecurringMasterItemIdSerializer.Get("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdSerializer.Serialize(writer, (RecurringMasterItemId)itemId);
                    }
                    if (itemId.GetType() == typeof(RecurringMasterItemIdRanges))
                    {
                        this.recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesSerializer.Get("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdRangesSerializer.Serialize(writer, (RecurringMasterItemIdRanges)itemId);
                    }
                    if (itemId.GetType() == typeof(ItemId))
                    {
                        this.itemIdSerializer = ItemIdSerializer.Get("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdSerializer.Serialize(writer, (ItemId)itemId);
                    }
                    if (itemId.GetType() == typeof(OccurrenceItemId))
                    {
                        this.occurrenceItemIdSerializer = OccurrenceItemIdSerializer.Get("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.occurrenceItemIdSerializer.Serialize(writer, (OccurrenceItemId)itemId);
                    }
                }
                writer.WriteEndElement();
            }
            // The same four-way dispatch as ItemIds, with the checks in a different order. Since
            // only one exact type can match, the order of the checks does not affect the output.
            if (value.GlobalItemIds != null)
            {
                writer.WriteStartElement("t", "GlobalItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (BaseItemId itemId2 in value.GlobalItemIds)
                {
                    if (itemId2.GetType() == typeof(RecurringMasterItemIdRanges))
                    {
                        this.recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesSerializer.Get("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdRangesSerializer.Serialize(writer, (RecurringMasterItemIdRanges)itemId2);
                    }
                    if (itemId2.GetType() == typeof(ItemId))
                    {
                        this.itemIdSerializer = ItemIdSerializer.Get("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdSerializer.Serialize(writer, (ItemId)itemId2);
                    }
                    if (itemId2.GetType() == typeof(OccurrenceItemId))
                    {
                        this.occurrenceItemIdSerializer = OccurrenceItemIdSerializer.Get("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.occurrenceItemIdSerializer.Serialize(writer, (OccurrenceItemId)itemId2);
                    }
                    if (itemId2.GetType() == typeof(RecurringMasterItemId))
                    {
                        this.recurringMasterItemIdSerializer = RecurringMasterItemIdSerializer.Get("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdSerializer.Serialize(writer, (RecurringMasterItemId)itemId2);
                    }
                }
                writer.WriteEndElement();
            }
            if (value.LastModifiedTimeSpecified)
            {
                XmlValueWriter.WriteDateTime(writer, value.LastModifiedTime, "LastModifiedTime", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            // InstanceKey is written as base64 text. Like Preview below, it has no Specified flag,
            // so its presence depends only on the writer's null handling.
            XmlValueWriter.WriteBase64(writer, value.InstanceKey, "InstanceKey", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            XmlValueWriter.WriteString(writer, value.Preview, "Preview", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            if (value.NextPredictedActionSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.NextPredictedAction, "NextPredictedAction", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GroupingActionSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.GroupingAction, "GroupingAction", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.MailboxScopeSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.MailboxScope, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.IconIndexSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.IconIndex, "IconIndex", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalIconIndexSpecified)
            {
                XmlValueWriter.WriteEnum(writer, value.GlobalIconIndex, "GlobalIconIndex", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            // DraftItemIds uses the same exact-type dispatch over the four id kinds, inside its
            // own wrapper element.
            if (value.DraftItemIds != null)
            {
                writer.WriteStartElement("t", "DraftItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (BaseItemId itemId3 in value.DraftItemIds)
                {
                    if (itemId3.GetType() == typeof(RecurringMasterItemIdRanges))
                    {
                        this.recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesSerializer.Get("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdRangesSerializer.Serialize(writer, (RecurringMasterItemIdRanges)itemId3);
                    }
                    if (itemId3.GetType() == typeof(OccurrenceItemId))
                    {
                        this.occurrenceItemIdSerializer = OccurrenceItemIdSerializer.Get("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.occurrenceItemIdSerializer.Serialize(writer, (OccurrenceItemId)itemId3);
                    }
                    if (itemId3.GetType() == typeof(ItemId))
                    {
                        this.itemIdSerializer = ItemIdSerializer.Get("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdSerializer.Serialize(writer, (ItemId)itemId3);
                    }
                    if (itemId3.GetType() == typeof(RecurringMasterItemId))
                    {
                        this.recurringMasterItemIdSerializer = RecurringMasterItemIdSerializer.Get("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdSerializer.Serialize(writer, (RecurringMasterItemId)itemId3);
                    }
                }
                writer.WriteEndElement();
            }
            if (value.HasIrmSpecified)
            {
                XmlValueWriter.WriteBoolean(writer, value.HasIrm, "HasIrm", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            if (value.GlobalHasIrmSpecified)
            {
                XmlValueWriter.WriteBoolean(writer, value.GlobalHasIrm, "GlobalHasIrm", "http://schemas.microsoft.com/exchange/services/2006/types", WriteMode.OmitIfNull);
            }
            // Closes the element opened at the top, and only if it was opened, which keeps the
            // writer's nesting balanced for inline use.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Holds the ItemId serializer fetched during the last Serialize call. It is shared by
        /// ConversationId and the item-id lists, and reassigned from the cache before every use.
        /// </summary>
        private ItemIdSerializer itemIdSerializer;

        private RecurringMasterItemIdSerializer recurringMasterItemIdSerializer;

        private RecurringMasterItemIdRangesSerializer recurringMasterItemIdRangesSerializer;

        private OccurrenceItemIdSerializer occurrenceItemIdSerializer;
    }

    /// <summary>
    /// Writes a delete-attachment response as the common response-message content followed by an
    /// optional RootItemId child.
    /// </summary>
    internal class DeleteAttachmentResponseMessageSerializer : XmlElementSerializer<DeleteAttachmentResponseMessage>
    {
        /// <summary>
        /// Same cache-or-create lookup as the other Get methods, keyed by namespace, slash and
        /// element name.
        /// </summary>
        public static DeleteAttachmentResponseMessageSerializer Get(string elementName, string xmlNamespace)
        {
            DeleteAttachmentResponseMessageSerializer serializer = SerializerCache.Find<DeleteAttachmentResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new DeleteAttachmentResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public DeleteAttachmentResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The base-part serializer is fetched with a null element name, so it writes its
            // children inline. It also takes this serializer's namespace, and because it comes
            // from the cache it may be shared with other response serializers.
            this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, DeleteAttachmentResponseMessage value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // The base content is written first, then the derived fields. Reversing the two calls
            // would put RootItemId before the inherited elements.
            this.responseMessageSerializer.Serialize(writer, value);
            if (value.RootItemId != null)
            {
                // RootItemId lives in the messages namespace, while the conversation fields above
                // use the types namespace.
                this.rootItemIdSerializer = RootItemIdSerializer.Get("RootItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.rootItemIdSerializer.Serialize(writer, value.RootItemId);
            }
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Created once in the constructor and kept for the life of this cached instance, unlike
        /// the child serializer fields, which are refreshed on each call.
        /// </summary>
        private ResponseMessageSerializer responseMessageSerializer;

        private RootItemIdSerializer rootItemIdSerializer;
    }

    /// <summary>
    /// Writes an attachment-info response as the common response-message content followed by an
    /// optional Attachments list.
    /// </summary>
    internal class AttachmentInfoResponseMessageSerializer : XmlElementSerializer<AttachmentInfoResponseMessage>
    {
        public static AttachmentInfoResponseMessageSerializer Get(string elementName, string xmlNamespace)
        {
            AttachmentInfoResponseMessageSerializer serializer = SerializerCache.Find<AttachmentInfoResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new AttachmentInfoResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Prepares the inline base serializer in the same way as the other response-message
        /// serializers, by passing a null element name.
        /// </summary>
        public AttachmentInfoResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, AttachmentInfoResponseMessage value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.responseMessageSerializer.Serialize(writer, value);
            if (value.Attachments != null)
            {
                // The wrapper is in the messages namespace with prefix "m", while each attachment
                // inside is written in the types namespace.
                writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (Attachment attachment in value.Attachments)
                {
                    // Exact-type dispatch. An attachment is written only if its runtime type is
                    // exactly FileAttachment or ItemAttachment, and other Attachment types produce
                    // no child element. An empty list still writes an empty Attachments element.
                    if (attachment.GetType() == typeof(FileAttachment))
                    {
                        this.fileAttachmentSerializer = FileAttachmentSerializer.Get("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.fileAttachmentSerializer.Serialize(writer, (FileAttachment)attachment);
                    }
                    if (attachment.GetType() == typeof(ItemAttachment))
                    {
                        this.itemAttachmentSerializer = ItemAttachmentSerializer.Get("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemAttachmentSerializer.Serialize(writer, (ItemAttachment)attachment);
                    }
                }
                writer.WriteEndElement();
            }
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }

        private ResponseMessageSerializer responseMessageSerializer;

        private FileAttachmentSerializer fileAttachmentSerializer;

        private ItemAttachmentSerializer itemAttachmentSerializer;
    }

    /// <summary>
    /// Writes an item-info response as the common response-message content followed by an optional
    /// Items element. It is also the base-part serializer for
    /// UpdateItemInRecoverableItemsResponseMessageSerializer.
    /// </summary>
    internal class ItemInfoResponseMessageSerializer : XmlElementSerializer<ItemInfoResponseMessage>
    {
        public static ItemInfoResponseMessageSerializer Get(string elementName, string xmlNamespace)
        {
            ItemInfoResponseMessageSerializer serializer = SerializerCache.Find<ItemInfoResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ItemInfoResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public ItemInfoResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.responseMessageSerializer = ResponseMessageSerializer.Get(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, ItemInfoResponseMessage value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // The inline base content comes first, so Items follows the inherited response
            // elements inside the same parent.
            this.responseMessageSerializer.Serialize(writer, value);
            if (value.Items != null)
            {
                // The whole Items collection is handed to ArrayOfRealItemsSerializer under the
                // element name Items. How the entries inside are written is left to that
                // serializer.
                this.itemsSerializer = ArrayOfRealItemsSerializer.Get("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemsSerializer.Serialize(writer, value.Items);
            }
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }

        private ResponseMessageSerializer responseMessageSerializer;

        private ArrayOfRealItemsSerializer itemsSerializer;
    }

    /// <summary>
    /// Writes an update-in-recoverable-items response by layering three levels. The item-info
    /// content, which itself includes the response-message content, comes first, then Attachments,
    /// then ConflictResults.
    /// </summary>
    internal class UpdateItemInRecoverableItemsResponseMessageSerializer : XmlElementSerializer<UpdateItemInRecoverableItemsResponseMessage>
    {
        public static UpdateItemInRecoverableItemsResponseMessageSerializer Get(string elementName, string xmlNamespace)
        {
            UpdateItemInRecoverableItemsResponseMessageSerializer serializer = SerializerCache.Find<UpdateItemInRecoverableItemsResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new UpdateItemInRecoverableItemsResponseMessageSerializer(elementName, xmlNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public UpdateItemInRecoverableItemsResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The base serializer here is the item-info one, not the plain response-message one,
            // so a single call writes both the inherited response elements and Items.
            this.itemInfoSerializer = ItemInfoResponseMessageSerializer.Get(null, xmlNamespace);
        }

        public override void Serialize(XmlWriter writer, UpdateItemInRecoverableItemsResponseMessage value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // This produces the response-message children, then Items, all inline. The fields
            // specific to this type follow after them.
            this.itemInfoSerializer.Serialize(writer, value);
            if (value.Attachments != null)
            {
                writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (Attachment attachment in value.Attachments)
                {
                    // Attachment dispatch matches AttachmentInfoResponseMessageSerializer with the
                    // checks in the opposite order. Because the types are exact and distinct, each
                    // attachment still produces at most one element.
                    if (attachment.GetType() == typeof(ItemAttachment))
                    {
                        this.itemAttachmentSerializer = ItemAttachmentSerializer.Get("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemAttachmentSerializer.Serialize(writer, (ItemAttachment)attachment);
                    }
                    if (attachment.GetType() == typeof(FileAttachment))
                    {
                        this.fileAttachmentSerializer = FileAttachmentSerializer.Get("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.fileAttachmentSerializer.Serialize(writer, (FileAttachment)attachment);
                    }
                }
                writer.WriteEndElement();
            }
            if (value.ConflictResults != null)
            {
                // ConflictResults is written only when present, as the last child before the outer
                // element closes.
                this.conflictResultsSerializer = ConflictResultsSerializer.Get("ConflictResults", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.conflictResultsSerializer.Serialize(writer, value.ConflictResults);
            }
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Kept from the constructor. Because it was fetched with a null name, it never opens or
        /// closes an element of its own.
        /// </summary>
        private ItemInfoResponseMessageSerializer itemInfoSerializer;

        private ItemAttachmentSerializer itemAttachmentSerializer;

        private FileAttachmentSerializer fileAttachmentSerializer;

        private ConflictResultsSerializer conflictResultsSerializer;
    }
}
