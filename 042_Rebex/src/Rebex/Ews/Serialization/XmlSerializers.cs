/*
 * Turns request objects for folder and item updates, item response shapes and paged views into XML
 * through an XmlWriter. Each serializer comes from a static GetInstance that returns the instance
 * SerializerCache holds for a namespace and element name, or builds and registers a new one.
 * Serialize opens the serializer's own element only when it has an element name. It then writes
 * nested parts by handing each value to another cached serializer, chosen by the value's exact
 * runtime type, and closes the element. A serializer built with a null element name writes its
 * content into the element the caller already has open, which is how inherited base-type fields
 * are written inline.
 */
#pragma warning disable 1591

namespace Rebex.Ews.Serialization {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Writes a DeleteFolderField update, whose whole body comes from its folder change description
    /// base, so the work is passed to that base serializer.
    /// </summary>
    internal class DeleteFolderFieldSerializer : ElementSerializer<DeleteFolderFieldType> {
        
        /// <summary>
        /// Set once in the constructor with a null element name, so the base fields are written
        /// inside this serializer's element and not wrapped in one of their own.
        /// </summary>
        private FolderChangeDescriptionSerializer changeDescriptionSerializer;

        /// <summary>
        /// Looks up SerializerCache under the key namespace + "/" + elementName and builds and
        /// registers a new instance on a miss. For the types namespace and "DeleteFolderField" the
        /// key is that namespace URI followed by /DeleteFolderField. A null elementName gives the
        /// namespace plus a trailing slash, because C# concatenates null as an empty string.
        /// </summary>
        public static DeleteFolderFieldSerializer GetInstance(string elementName, string xmlNamespace) {
            DeleteFolderFieldSerializer cached = ((DeleteFolderFieldSerializer)(SerializerCache.Get<DeleteFolderFieldSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                DeleteFolderFieldSerializer created;
                created = new DeleteFolderFieldSerializer(elementName, xmlNamespace);
                // Registering the new instance before returning it means a later call with the
                // same name and namespace can be given this object from the cache.
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public DeleteFolderFieldSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The base serializer comes from GetInstance with a null name, so it is looked up
            // under the key namespace + "/" and can be shared by every serializer that asks for it
            // in the same namespace.
            this.changeDescriptionSerializer = FolderChangeDescriptionSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, DeleteFolderFieldType value) {
            // With a null ElementName no wrapper element is opened, and the content goes into the
            // element the caller has open. The same test is repeated before WriteEndElement so
            // that a start and an end are always written as a pair.
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            changeDescriptionSerializer.Serialize(writer, value);
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a SetFolderField update: first the base change description fields, then the folder
    /// that carries the new value, written as the element that matches the folder's concrete class.
    /// </summary>
    internal class SetFolderFieldSerializer : ElementSerializer<SetFolderFieldType> {
        
        private FolderChangeDescriptionSerializer changeDescriptionSerializer;

        /// <summary>
        /// This and the other folder serializer fields below are reassigned from the cache inside
        /// Serialize each time a branch runs, and are used only within that call.
        /// </summary>
        private FolderSerializer folderSerializer;

        private TasksFolderSerializer tasksFolderSerializer;

        private CalendarFolderSerializer calendarFolderSerializer;

        private ContactsFolderSerializer contactsFolderSerializer;

        private SearchFolderSerializer searchFolderSerializer;

        /// <summary>
        /// Uses the same cache lookup as the other GetInstance methods, keyed by namespace + "/" +
        /// elementName.
        /// </summary>
        public static SetFolderFieldSerializer GetInstance(string elementName, string xmlNamespace) {
            SetFolderFieldSerializer cached = ((SetFolderFieldSerializer)(SerializerCache.Get<SetFolderFieldSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                SetFolderFieldSerializer created;
                created = new SetFolderFieldSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public SetFolderFieldSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Only the change description serializer is fetched up front. The folder serializers
            // are fetched when a matching folder is actually written.
            this.changeDescriptionSerializer = FolderChangeDescriptionSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, SetFolderFieldType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // The change description fields come before the folder element, so the order of these
            // two steps fixes the order of the children in the output.
            changeDescriptionSerializer.Serialize(writer, value);
            // A null Folder writes only the change description. Otherwise the runtime type is
            // compared for exact equality rather than with "is", so at most one branch matches. A
            // folder class not in this list matches none of them, and no folder element is
            // written. A TasksFolderType, for example, takes only the TasksFolder branch, whatever
            // its base class.
            if (((bool)(!((bool)(value.Folder == null))))) {
                if (((bool)(!((bool)(value.Folder.GetType() != typeof(FolderType)))))) {
                    // The element name and the types namespace are fixed literals here, so the
                    // folder element does not take this serializer's own namespace.
                    folderSerializer = FolderSerializer.GetInstance("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    folderSerializer.Serialize(writer, ((FolderType)(value.Folder)));
                }
                if (((bool)(!((bool)(value.Folder.GetType() != typeof(TasksFolderType)))))) {
                    tasksFolderSerializer = TasksFolderSerializer.GetInstance("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    tasksFolderSerializer.Serialize(writer, ((TasksFolderType)(value.Folder)));
                }
                if (((bool)(!((bool)(value.Folder.GetType() != typeof(CalendarFolderType)))))) {
                    calendarFolderSerializer = CalendarFolderSerializer.GetInstance("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarFolderSerializer.Serialize(writer, ((CalendarFolderType)(value.Folder)));
                }
                if (((bool)(!((bool)(value.Folder.GetType() != typeof(ContactsFolderType)))))) {
                    contactsFolderSerializer = ContactsFolderSerializer.GetInstance("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactsFolderSerializer.Serialize(writer, ((ContactsFolderType)(value.Folder)));
                }
                if (((bool)(!((bool)(value.Folder.GetType() != typeof(SearchFolderType)))))) {
                    searchFolderSerializer = SearchFolderSerializer.GetInstance("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchFolderSerializer.Serialize(writer, ((SearchFolderType)(value.Folder)));
                }
            }
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a DeleteItemField update, whose body is just the fields of its item change
    /// description base, delegated to that serializer.
    /// </summary>
    internal class DeleteItemFieldSerializer : ElementSerializer<DeleteItemFieldType> {
        
        private ItemChangeDescriptionSerializer changeDescriptionSerializer;

        public static DeleteItemFieldSerializer GetInstance(string elementName, string xmlNamespace) {
            DeleteItemFieldSerializer cached = ((DeleteItemFieldSerializer)(SerializerCache.Get<DeleteItemFieldSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                DeleteItemFieldSerializer created;
                created = new DeleteItemFieldSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public DeleteItemFieldSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Built with a null element name, so the item change description fields are written
            // inline inside this element.
            this.changeDescriptionSerializer = ItemChangeDescriptionSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, DeleteItemFieldType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // Nothing is written after the base fields, so the element holds only what
            // ItemChangeDescriptionSerializer emits.
            changeDescriptionSerializer.Serialize(writer, value);
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a SetItemField update: the item change description fields, then the item carrying the
    /// new value, written as the element named for its exact class.
    /// </summary>
    internal class SetItemFieldSerializer : ElementSerializer<SetItemFieldType> {
        
        private ItemChangeDescriptionSerializer changeDescriptionSerializer;

        /// <summary>
        /// This and the item serializer fields after it are filled from the cache only when their
        /// branch in Serialize runs.
        /// </summary>
        private MessageSerializer messageSerializer;

        private CalendarItemSerializer calendarItemSerializer;

        private ContactSerializer contactSerializer;

        private DistributionListSerializer distributionListSerializer;

        private ItemSerializer itemSerializer;

        private MeetingCancellationSerializer meetingCancellationSerializer;

        private MeetingMessageSerializer meetingMessageSerializer;

        private MeetingRequestSerializer meetingRequestSerializer;

        private MeetingResponseSerializer meetingResponseSerializer;

        private PostItemSerializer postItemSerializer;

        private TaskSerializer taskSerializer;

        /// <summary>
        /// Uses the same cache lookup as the other GetInstance methods, keyed by namespace + "/" +
        /// elementName.
        /// </summary>
        public static SetItemFieldSerializer GetInstance(string elementName, string xmlNamespace) {
            SetItemFieldSerializer cached = ((SetItemFieldSerializer)(SerializerCache.Get<SetItemFieldSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                SetItemFieldSerializer created;
                created = new SetItemFieldSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public SetItemFieldSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.changeDescriptionSerializer = ItemChangeDescriptionSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, SetItemFieldType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            changeDescriptionSerializer.Serialize(writer, value);
            // A null Item writes only the change description. Each of the eleven branches compares
            // value.Item.GetType() for equality with a different type, so at most one fires. An
            // item class that is not listed produces no item element at all.
            if (((bool)(!((bool)(value.Item == null))))) {
                if (((bool)(!((bool)(value.Item.GetType() != typeof(MessageType)))))) {
                    messageSerializer = MessageSerializer.GetInstance("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                    messageSerializer.Serialize(writer, ((MessageType)(value.Item)));
                }
                if (((bool)(!((bool)(value.Item.GetType() != typeof(CalendarItemType)))))) {
                    calendarItemSerializer = CalendarItemSerializer.GetInstance("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarItemSerializer.Serialize(writer, ((CalendarItemType)(value.Item)));
                }
                // ContactItemType is written under the element name Contact, not under its class
                // name.
                if (((bool)(!((bool)(value.Item.GetType() != typeof(ContactItemType)))))) {
                    contactSerializer = ContactSerializer.GetInstance("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactSerializer.Serialize(writer, ((ContactItemType)(value.Item)));
                }
                if (((bool)(!((bool)(value.Item.GetType() != typeof(DistributionListType)))))) {
                    distributionListSerializer = DistributionListSerializer.GetInstance("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                    distributionListSerializer.Serialize(writer, ((DistributionListType)(value.Item)));
                }
                // This branch needs no cast, and it fires only when the object is exactly
                // ItemType. A MessageType or any other derived item takes its own branch or none.
                if (((bool)(!((bool)(value.Item.GetType() != typeof(ItemType)))))) {
                    itemSerializer = ItemSerializer.GetInstance("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemSerializer.Serialize(writer, value.Item);
                }
                // MeetingCancellationMessageType is written under the shorter name
                // MeetingCancellation. The meeting request and response messages below follow the
                // same pattern.
                if (((bool)(!((bool)(value.Item.GetType() != typeof(MeetingCancellationMessageType)))))) {
                    meetingCancellationSerializer = MeetingCancellationSerializer.GetInstance("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingCancellationSerializer.Serialize(writer, ((MeetingCancellationMessageType)(value.Item)));
                }
                if (((bool)(!((bool)(value.Item.GetType() != typeof(MeetingMessageType)))))) {
                    meetingMessageSerializer = MeetingMessageSerializer.GetInstance("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingMessageSerializer.Serialize(writer, ((MeetingMessageType)(value.Item)));
                }
                if (((bool)(!((bool)(value.Item.GetType() != typeof(MeetingRequestMessageType)))))) {
                    meetingRequestSerializer = MeetingRequestSerializer.GetInstance("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingRequestSerializer.Serialize(writer, ((MeetingRequestMessageType)(value.Item)));
                }
                if (((bool)(!((bool)(value.Item.GetType() != typeof(MeetingResponseMessageType)))))) {
                    meetingResponseSerializer = MeetingResponseSerializer.GetInstance("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                    meetingResponseSerializer.Serialize(writer, ((MeetingResponseMessageType)(value.Item)));
                }
                if (((bool)(!((bool)(value.Item.GetType() != typeof(PostItemType)))))) {
                    postItemSerializer = PostItemSerializer.GetInstance("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                    postItemSerializer.Serialize(writer, ((PostItemType)(value.Item)));
                }
                if (((bool)(!((bool)(value.Item.GetType() != typeof(TaskType)))))) {
                    taskSerializer = TaskSerializer.GetInstance("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                    taskSerializer.Serialize(writer, ((TaskType)(value.Item)));
                }
            }
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes the options for shaping returned items: a base shape, optional body and content
    /// settings, and a list of extra property paths.
    /// </summary>
    internal class ItemResponseShapeSerializer : ElementSerializer<ItemResponseShapeType> {
        
        /// <summary>
        /// This and the three path serializer fields below are reassigned from the cache for each
        /// matching entry in the AdditionalProperties loop.
        /// </summary>
        private BasePathSerializer pathSerializer;

        private ExtendedFieldUriSerializer extendedFieldUriSerializer;

        private FieldUriSerializer fieldUriSerializer;

        private IndexedFieldUriSerializer indexedFieldUriSerializer;

        public static ItemResponseShapeSerializer GetInstance(string elementName, string xmlNamespace) {
            ItemResponseShapeSerializer cached = ((ItemResponseShapeSerializer)(SerializerCache.Get<ItemResponseShapeSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                ItemResponseShapeSerializer created;
                created = new ItemResponseShapeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        /// <summary>
        /// No serializers are fetched at construction. Every nested serializer is looked up during
        /// Serialize.
        /// </summary>
        public ItemResponseShapeSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, ItemResponseShapeType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // BaseShape has no Specified flag, so it is written on every call and is always the
            // first child element.
            XmlValueWriter.WriteEnum(writer, value.BaseShape, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            // Each optional setting is written only when its Specified flag is true. If
            // IncludeMimeContentSpecified is false, IncludeMimeContent is left out even when it is
            // true, so a caller must set both. Child elements appear in the order of these calls,
            // so moving a call moves its element in the output.
            if (((bool)(!((bool)(value.IncludeMimeContentSpecified == false))))) {
                XmlValueWriter.WriteBoolean(writer, value.IncludeMimeContent, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            if (((bool)(!((bool)(value.BodyTypeSpecified == false))))) {
                XmlValueWriter.WriteEnum(writer, value.BodyType, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            if (((bool)(!((bool)(value.UniqueBodyTypeSpecified == false))))) {
                XmlValueWriter.WriteEnum(writer, value.UniqueBodyType, "UniqueBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            if (((bool)(!((bool)(value.NormalizedBodyTypeSpecified == false))))) {
                XmlValueWriter.WriteEnum(writer, value.NormalizedBodyType, "NormalizedBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            if (((bool)(!((bool)(value.FilterHtmlContentSpecified == false))))) {
                XmlValueWriter.WriteBoolean(writer, value.FilterHtmlContent, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            if (((bool)(!((bool)(value.ConvertHtmlCodePageToUTF8Specified == false))))) {
                XmlValueWriter.WriteBoolean(writer, value.ConvertHtmlCodePageToUTF8, "ConvertHtmlCodePageToUTF8", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            // InlineImageUrlTemplate has no Specified guard. Whether a null value produces an
            // element is decided inside XmlValueWriter.WriteString.
            XmlValueWriter.WriteString(writer, value.InlineImageUrlTemplate, "InlineImageUrlTemplate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            if (((bool)(!((bool)(value.BlockExternalImagesSpecified == false))))) {
                XmlValueWriter.WriteBoolean(writer, value.BlockExternalImages, "BlockExternalImages", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            if (((bool)(!((bool)(value.AddBlankTargetToLinksSpecified == false))))) {
                XmlValueWriter.WriteBoolean(writer, value.AddBlankTargetToLinks, "AddBlankTargetToLinks", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            // MaximumBodySize goes out through WriteInt32, so any int, including 0 or a negative
            // number, is written as given once its Specified flag is set.
            if (((bool)(!((bool)(value.MaximumBodySizeSpecified == false))))) {
                XmlValueWriter.WriteInt32(writer, value.MaximumBodySize, "MaximumBodySize", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Element);
            }
            // A null AdditionalProperties writes nothing, while an empty array writes an empty
            // AdditionalProperties element. The wrapper uses the literal prefix t and not
            // NamespacePrefixes.GetPrefix, so its prefix does not depend on that lookup.
            if (((bool)(!((bool)(value.AdditionalProperties == null))))) {
                writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                BasePathToElementType[] paths = value.AdditionalProperties;
                int index;
                index = 0;
                // Each entry is dispatched on its exact runtime type, in array order. A null entry
                // throws NullReferenceException at GetType, and an entry of any type outside the
                // four listed writes nothing.
                for (
                ; (index < paths.Length); 
                ) {
                    BasePathToElementType path = paths[index];
                    if (((bool)(!((bool)(path.GetType() != typeof(BasePathToElementType)))))) {
                        // A path that is exactly BasePathToElementType goes through SerializeBase
                        // under the element name Path, writing only base-class content. The three
                        // derived path kinds each get their own element name.
                        pathSerializer = BasePathSerializer.GetInstance("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                        pathSerializer.SerializeBase(writer, path);
                    }
                    if (((bool)(!((bool)(path.GetType() != typeof(PathToExtendedFieldType)))))) {
                        extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        extendedFieldUriSerializer.Serialize(writer, ((PathToExtendedFieldType)(path)));
                    }
                    if (((bool)(!((bool)(path.GetType() != typeof(PathToUnindexedFieldType)))))) {
                        fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        fieldUriSerializer.Serialize(writer, ((PathToUnindexedFieldType)(path)));
                    }
                    if (((bool)(!((bool)(path.GetType() != typeof(PathToIndexedFieldType)))))) {
                        indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        indexedFieldUriSerializer.Serialize(writer, ((PathToIndexedFieldType)(path)));
                    }
                    // The index is advanced only at the end of the loop body, so each entry is
                    // handled once before the loop test runs again.
                    index++;
                }
                // This closes AdditionalProperties before the outer element is closed, keeping the
                // nesting of start and end calls balanced.
                writer.WriteEndElement();
            }
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes one folder change: the identifier of the target folder, followed by an Updates list
    /// of delete, append and set operations.
    /// </summary>
    internal class FolderChangeSerializer : ElementSerializer<FolderChangeType> {
        
        /// <summary>
        /// This and the other serializer fields are all reassigned from the cache inside Serialize,
        /// and only when their branch runs.
        /// </summary>
        private FolderIdSerializer folderIdSerializer;

        private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;

        private DeleteFolderFieldSerializer deleteFolderFieldSerializer;

        private AppendToFolderFieldSerializer appendToFolderFieldSerializer;

        private SetFolderFieldSerializer setFolderFieldSerializer;

        public static FolderChangeSerializer GetInstance(string elementName, string xmlNamespace) {
            FolderChangeSerializer cached = ((FolderChangeSerializer)(SerializerCache.Get<FolderChangeSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                FolderChangeSerializer created;
                created = new FolderChangeSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        /// <summary>
        /// The constructor fetches nothing, because each nested serializer is picked per value
        /// during Serialize.
        /// </summary>
        public FolderChangeSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, FolderChangeType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // FolderId is matched on its exact type to choose between a FolderId element and a
            // DistinguishedFolderId element. A null FolderId writes neither, and a class that is
            // neither of these two writes nothing. The Updates list then follows.
            if (((bool)(!((bool)(value.FolderId == null))))) {
                if (((bool)(!((bool)(value.FolderId.GetType() != typeof(FolderIdType)))))) {
                    folderIdSerializer = FolderIdSerializer.GetInstance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    folderIdSerializer.Serialize(writer, ((FolderIdType)(value.FolderId)));
                }
                if (((bool)(!((bool)(value.FolderId.GetType() != typeof(DistinguishedFolderIdType)))))) {
                    distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.GetInstance("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    distinguishedFolderIdSerializer.Serialize(writer, ((DistinguishedFolderIdType)(value.FolderId)));
                }
            }
            // Updates uses the literal prefix t. A null array skips the element entirely, and an
            // empty array gives an empty Updates element.
            if (((bool)(!((bool)(value.Updates == null))))) {
                writer.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
                FolderChangeDescriptionType[] updates = value.Updates;
                int index;
                index = 0;
                for (
                ; (index < updates.Length); 
                ) {
                    FolderChangeDescriptionType update = updates[index];
                    // Each update becomes a DeleteFolderField, AppendToFolderField or
                    // SetFolderField element, chosen by exact class, in array order. A null entry
                    // throws NullReferenceException at GetType.
                    if (((bool)(!((bool)(update.GetType() != typeof(DeleteFolderFieldType)))))) {
                        deleteFolderFieldSerializer = DeleteFolderFieldSerializer.GetInstance("DeleteFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        deleteFolderFieldSerializer.Serialize(writer, ((DeleteFolderFieldType)(update)));
                    }
                    if (((bool)(!((bool)(update.GetType() != typeof(AppendToFolderFieldType)))))) {
                        appendToFolderFieldSerializer = AppendToFolderFieldSerializer.GetInstance("AppendToFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        appendToFolderFieldSerializer.Serialize(writer, ((AppendToFolderFieldType)(update)));
                    }
                    if (((bool)(!((bool)(update.GetType() != typeof(SetFolderFieldType)))))) {
                        setFolderFieldSerializer = SetFolderFieldSerializer.GetInstance("SetFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        setFolderFieldSerializer.Serialize(writer, ((SetFolderFieldType)(update)));
                    }
                    index++;
                }
                writer.WriteEndElement();
            }
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a contacts view made of the paging fields plus InitialName and FinalName attributes.
    /// </summary>
    internal class ContactsViewSerializer : ElementSerializer<ContactsViewType> {
        
        /// <summary>
        /// Fetched once in the constructor with a null element name, so the paging fields are
        /// written onto this view's element.
        /// </summary>
        private BasePagingSerializer pagingSerializer;

        public static ContactsViewSerializer GetInstance(string elementName, string xmlNamespace) {
            ContactsViewSerializer cached = ((ContactsViewSerializer)(SerializerCache.Get<ContactsViewSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                ContactsViewSerializer created;
                created = new ContactsViewSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public ContactsViewSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Fetched with a null element name, so the paging content is added to the element this
            // serializer opens rather than placed in a child element.
            this.pagingSerializer = BasePagingSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, ContactsViewType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // The shared paging fields are written first. The attribute writes that follow need
            // that no child content has been written yet, because an XmlWriter rejects an
            // attribute once an element's content has started.
            pagingSerializer.SerializeBase(writer, value);
            // With a null ElementName these attributes land on whatever element the caller has
            // open.
            XmlValueWriter.WriteString(writer, value.InitialName, "InitialName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
            XmlValueWriter.WriteString(writer, value.FinalName, "FinalName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a calendar view made of the paging fields plus StartDate and EndDate attributes.
    /// </summary>
    internal class CalendarViewSerializer : ElementSerializer<CalendarViewType> {
        
        private BasePagingSerializer pagingSerializer;

        public static CalendarViewSerializer GetInstance(string elementName, string xmlNamespace) {
            CalendarViewSerializer cached = ((CalendarViewSerializer)(SerializerCache.Get<CalendarViewSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                CalendarViewSerializer created;
                created = new CalendarViewSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public CalendarViewSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Fetched with a null element name, so the paging fields become part of this view's
            // own element.
            this.pagingSerializer = BasePagingSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, CalendarViewType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            pagingSerializer.SerializeBase(writer, value);
            // Both dates are passed to WriteDateTime on every call with no Specified check, and
            // their text format is decided there.
            XmlValueWriter.WriteDateTime(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
            XmlValueWriter.WriteDateTime(writer, value.EndDate, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a paging view made of the paging fields, a BasePoint attribute and an optional
    /// Condition restriction element.
    /// </summary>
    internal class SeekToConditionPageViewSerializer : ElementSerializer<SeekToConditionPageViewType> {
        
        private BasePagingSerializer pagingSerializer;

        /// <summary>
        /// Not set in the constructor. It is fetched from the cache inside Serialize, and only when
        /// a Condition is present.
        /// </summary>
        private RestrictionSerializer restrictionSerializer;

        public static SeekToConditionPageViewSerializer GetInstance(string elementName, string xmlNamespace) {
            SeekToConditionPageViewSerializer cached = ((SeekToConditionPageViewSerializer)(SerializerCache.Get<SeekToConditionPageViewSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                SeekToConditionPageViewSerializer created;
                created = new SeekToConditionPageViewSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public SeekToConditionPageViewSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            this.pagingSerializer = BasePagingSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, SeekToConditionPageViewType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            pagingSerializer.SerializeBase(writer, value);
            // BasePoint is written before the Condition element below because an XmlWriter accepts
            // attributes only until the element's content begins.
            XmlValueWriter.WriteEnum(writer, value.BasePoint, "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
            // A null Condition leaves the view with attributes only. Otherwise the restriction is
            // written under the fixed element name Condition in the types namespace.
            if (((bool)(!((bool)(value.Condition == null))))) {
                restrictionSerializer = RestrictionSerializer.GetInstance("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
                restrictionSerializer.Serialize(writer, value.Condition);
            }
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes a paging view with integer Numerator and Denominator attributes that follow the
    /// paging fields.
    /// </summary>
    internal class FractionalPageViewSerializer : ElementSerializer<FractionalPageViewType> {
        
        private BasePagingSerializer pagingSerializer;

        public static FractionalPageViewSerializer GetInstance(string elementName, string xmlNamespace) {
            FractionalPageViewSerializer cached = ((FractionalPageViewSerializer)(SerializerCache.Get<FractionalPageViewSerializer>(((string)(xmlNamespace + ("/" + elementName))))));
            if ((cached == null)) {
                FractionalPageViewSerializer created;
                created = new FractionalPageViewSerializer(elementName, xmlNamespace);
                SerializerCache.Add(created);
                return created;
            }
            return cached;
        }
        
        public FractionalPageViewSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Uses the same shared paging serializer with a null element name as the other view
            // serializers, so all four write their paging fields the same way.
            this.pagingSerializer = BasePagingSerializer.GetInstance(null, xmlNamespace);
        }
        
        public override void Serialize(System.Xml.XmlWriter writer, FractionalPageViewType value) {
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            pagingSerializer.SerializeBase(writer, value);
            // Both integers are written on every call with no range check here, so a Denominator
            // of 0 is written as 0 and not rejected in this method.
            XmlValueWriter.WriteInt32(writer, value.Numerator, "Numerator", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
            XmlValueWriter.WriteInt32(writer, value.Denominator, "Denominator", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Attribute);
            if (((bool)(!((bool)(ElementName == null))))) {
                writer.WriteEndElement();
            }
        }
    }
}

#pragma warning restore 1591
