using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.CodeDom.Compiler;

#pragma warning disable CS0164

namespace Rebex.Net.Xml.Schema.Messages
{
    #region class CompleteNameSerializer

    [GeneratedCode("auto-generated", "")]
    internal class CompleteNameSerializer : ObjectSerializer<CompleteName>
    {
        private SimpleValueSerializer serializer;

        /// <summary>
        /// Returns an instance of a <see cref="CompleteNameSerializer"/> serializer.
        /// </summary>
        public static CompleteNameSerializer CreateSerializer(String elementName)
        {
            CompleteNameSerializer ret = SerializerCache.GetCachedInstance<CompleteNameSerializer>(elementName);

            if (ret == null)
            {
                ret = new CompleteNameSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CompleteNameSerializer"/>.
        /// </summary>
        public CompleteNameSerializer(string elementName)
            : base(elementName)
        {
            serializer = SimpleValueSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="CompleteName"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, CompleteName value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string name = reader.LocalName;

                    serializer.Deserialize(reader, value);
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class OriginalSenderNameSerializer

    [GeneratedCode("auto-generated", "")]
    internal class OriginalSenderNameSerializer : ObjectSerializer<OriginalSenderName>
    {
        private SimpleValueSerializer serializer;

        /// <summary>
        /// Returns an instance of a <see cref="OriginalSenderNameSerializer"/> serializer.
        /// </summary>
        public static OriginalSenderNameSerializer CreateSerializer(String elementName)
        {
            OriginalSenderNameSerializer ret = SerializerCache.GetCachedInstance<OriginalSenderNameSerializer>(elementName);

            if (ret == null)
            {
                ret = new OriginalSenderNameSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="OriginalSenderNameSerializer"/>.
        /// </summary>
        public OriginalSenderNameSerializer(string elementName)
            : base(elementName)
        {
            serializer = SimpleValueSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="OriginalSenderName"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, OriginalSenderName value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    string name = reader.LocalName;

                    serializer.Deserialize(reader, value);
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class DeleteItemSerializer

    [GeneratedCode("auto-generated", "")]
    internal class DeleteItemSerializer : ObjectSerializer<DeleteItemType>
    {
        private BaseRequestSerializer baseSerializer;
        private OccurrenceItemIdSerializer occurrenceItemIdSerializer;
        private ItemIdSerializer itemIdSerializer;
        private RecurringMasterItemIdSerializer recurringMasterItemIdSerializer;
        private RecurringMasterItemIdRangesSerializer recurringMasterItemIdRangesSerializer;

        /// <summary>
        /// Returns an instance of a <see cref="DeleteItemSerializer"/> serializer.
        /// </summary>
        public static DeleteItemSerializer CreateSerializer(String elementName)
        {
            DeleteItemSerializer ret = SerializerCache.GetCachedInstance<DeleteItemSerializer>(elementName);

            if (ret == null)
            {
                ret = new DeleteItemSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DeleteItemSerializer"/>.
        /// </summary>
        public DeleteItemSerializer(string elementName)
            : base(elementName)
        {
            baseSerializer = BaseRequestSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="DeleteItemType"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, DeleteItemType value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ItemIds":
                            {
                                XmlReader itemIdsReader = reader.ReadSubtree();
                                List<BaseItemIdType> itemIds = new List<BaseItemIdType>();
                                while (ReadChildElement(itemIdsReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (itemIdsReader.LocalName)
                                        {
                                            case "OccurrenceItemId":
                                                occurrenceItemIdSerializer = OccurrenceItemIdSerializer.CreateSerializer("OccurrenceItemId");
                                                itemIds.Add(occurrenceItemIdSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "OccurrenceItemId");
                                                break;
                                            case "ItemId":
                                                itemIdSerializer = ItemIdSerializer.CreateSerializer("ItemId");
                                                itemIds.Add(itemIdSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "ItemId");
                                                break;
                                            case "RecurringMasterItemId":
                                                recurringMasterItemIdSerializer = RecurringMasterItemIdSerializer.CreateSerializer("RecurringMasterItemId");
                                                itemIds.Add(recurringMasterItemIdSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "RecurringMasterItemId");
                                                break;
                                            case "RecurringMasterItemIdRanges":
                                                recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesSerializer.CreateSerializer("RecurringMasterItemIdRanges");
                                                itemIds.Add(recurringMasterItemIdRangesSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "RecurringMasterItemIdRanges");
                                                break;
                                        }
                                    }
                                    ReadNext(itemIdsReader);
                                }
                                value.ItemIds = itemIds.ToArray();
                            }
                            break;
                        case "DeleteType":
                            value.DeleteType = DisposalTypeConverter.Parse(reader.ReadContentAsString());
                            break;
                        case "SendMeetingCancellations":
                            value.SendMeetingCancellations = CalendarItemCreateOrDeleteOperationTypeConverter.Parse(reader.ReadContentAsString());
                            value.SendMeetingCancellationsSpecified = true;
                            break;
                        case "AffectedTaskOccurrences":
                            value.AffectedTaskOccurrences = AffectedTaskOccurrencesTypeConverter.Parse(reader.ReadContentAsString());
                            value.AffectedTaskOccurrencesSpecified = true;
                            break;
                        case "SuppressReadReceipts":
                            value.SuppressReadReceipts = reader.ReadContentAsBoolean();
                            value.SuppressReadReceiptsSpecified = true;
                            break;
                        default:
                            baseSerializer.DeserializeElement(reader, value);
                            break;
                    }
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class UpdateItemInRecoverableItemsSerializer

    [GeneratedCode("auto-generated", "")]
    internal class UpdateItemInRecoverableItemsSerializer : ObjectSerializer<UpdateItemInRecoverableItemsType>
    {
        private BaseRequestSerializer baseSerializer;
        private ItemIdSerializer itemIdSerializer;
        private AppendToItemFieldSerializer appendToItemFieldSerializer;
        private DeleteItemFieldSerializer deleteItemFieldSerializer;
        private SetItemFieldSerializer setItemFieldSerializer;
        private ItemAttachmentSerializer itemAttachmentSerializer;
        private FileAttachmentSerializer fileAttachmentSerializer;

        /// <summary>
        /// Returns an instance of a <see cref="UpdateItemInRecoverableItemsSerializer"/> serializer.
        /// </summary>
        public static UpdateItemInRecoverableItemsSerializer CreateSerializer(String elementName)
        {
            UpdateItemInRecoverableItemsSerializer ret = SerializerCache.GetCachedInstance<UpdateItemInRecoverableItemsSerializer>(elementName);

            if (ret == null)
            {
                ret = new UpdateItemInRecoverableItemsSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="UpdateItemInRecoverableItemsSerializer"/>.
        /// </summary>
        public UpdateItemInRecoverableItemsSerializer(string elementName)
            : base(elementName)
        {
            baseSerializer = BaseRequestSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="UpdateItemInRecoverableItemsType"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, UpdateItemInRecoverableItemsType value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ItemId":
                            itemIdSerializer = ItemIdSerializer.CreateSerializer("ItemId");
                            value.ItemId = itemIdSerializer.Deserialize(reader.ReadSubtree());
                            EndChildElement(reader, "ItemId");
                            break;
                        case "Updates":
                            {
                                XmlReader updatesReader = reader.ReadSubtree();
                                List<ItemChangeDescriptionType> updates = new List<ItemChangeDescriptionType>();
                                while (ReadChildElement(updatesReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (updatesReader.LocalName)
                                        {
                                            case "AppendToItemField":
                                                appendToItemFieldSerializer = AppendToItemFieldSerializer.CreateSerializer("AppendToItemField");
                                                updates.Add(appendToItemFieldSerializer.Deserialize(updatesReader.ReadSubtree()));
                                                EndChildElement(reader, "AppendToItemField");
                                                break;
                                            case "DeleteItemField":
                                                deleteItemFieldSerializer = DeleteItemFieldSerializer.CreateSerializer("DeleteItemField");
                                                updates.Add(deleteItemFieldSerializer.Deserialize(updatesReader.ReadSubtree()));
                                                EndChildElement(reader, "DeleteItemField");
                                                break;
                                            case "SetItemField":
                                                setItemFieldSerializer = SetItemFieldSerializer.CreateSerializer("SetItemField");
                                                updates.Add(setItemFieldSerializer.Deserialize(updatesReader.ReadSubtree()));
                                                EndChildElement(reader, "SetItemField");
                                                break;
                                        }
                                    }
                                    ReadNext(updatesReader);
                                }
                                value.Updates = updates.ToArray();
                            }
                            break;
                        case "Attachments":
                            {
                                XmlReader attachmentsReader = reader.ReadSubtree();
                                List<AttachmentType> attachments = new List<AttachmentType>();
                                while (ReadChildElement(attachmentsReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (attachmentsReader.LocalName)
                                        {
                                            case "ItemAttachment":
                                                itemAttachmentSerializer = ItemAttachmentSerializer.CreateSerializer("ItemAttachment");
                                                attachments.Add(itemAttachmentSerializer.Deserialize(attachmentsReader.ReadSubtree()));
                                                EndChildElement(reader, "ItemAttachment");
                                                break;
                                            case "FileAttachment":
                                                fileAttachmentSerializer = FileAttachmentSerializer.CreateSerializer("FileAttachment");
                                                attachments.Add(fileAttachmentSerializer.Deserialize(attachmentsReader.ReadSubtree()));
                                                EndChildElement(reader, "FileAttachment");
                                                break;
                                        }
                                    }
                                    ReadNext(attachmentsReader);
                                }
                                value.Attachments = attachments.ToArray();
                            }
                            break;
                        case "MakeItemImmutable":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string makeItemImmutable = reader.Value;
                                value.MakeItemImmutable =
                                    XmlConvert.ToBoolean(makeItemImmutable.ToLowerInvariant());
                                value.MakeItemImmutableSpecified = true;
                            }
                            break;
                        default:
                            baseSerializer.DeserializeElement(reader, value);
                            break;
                    }
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class UpdateItemSerializer

    [GeneratedCode("auto-generated", "")]
    internal class UpdateItemSerializer : ObjectSerializer<UpdateItemType>
    {
        private BaseRequestSerializer baseSerializer;
        private TargetFolderIdSerializer savedItemFolderIdSerializer;
        private ItemChangeSerializer itemChangeSerializer;

        /// <summary>
        /// Returns an instance of a <see cref="UpdateItemSerializer"/> serializer.
        /// </summary>
        public static UpdateItemSerializer CreateSerializer(String elementName)
        {
            UpdateItemSerializer ret = SerializerCache.GetCachedInstance<UpdateItemSerializer>(elementName);

            if (ret == null)
            {
                ret = new UpdateItemSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="UpdateItemSerializer"/>.
        /// </summary>
        public UpdateItemSerializer(string elementName)
            : base(elementName)
        {
            baseSerializer = BaseRequestSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="UpdateItemType"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, UpdateItemType value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "SavedItemFolderId":
                            savedItemFolderIdSerializer = TargetFolderIdSerializer.CreateSerializer("SavedItemFolderId");
                            value.SavedItemFolderId = savedItemFolderIdSerializer.Deserialize(reader.ReadSubtree());
                            EndChildElement(reader, "SavedItemFolderId");
                            break;
                        case "ItemChanges":
                            {
                                XmlReader itemChangesReader = reader.ReadSubtree();
                                List<ItemChangeType> itemChanges = new List<ItemChangeType>();
                                while (ReadChildElement(itemChangesReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        if (itemChangesReader.LocalName == "ItemChange")
                                        {
                                            itemChangeSerializer = ItemChangeSerializer.CreateSerializer("ItemChange");
                                            itemChanges.Add(itemChangeSerializer.Deserialize(itemChangesReader.ReadSubtree()));
                                            EndChildElement(reader, "ItemChange");
                                        }
                                    }
                                    ReadNext(itemChangesReader);
                                }
                                value.ItemChanges = itemChanges.ToArray();
                            }
                            break;
                        case "ConflictResolution":
                            value.ConflictResolution = ConflictResolutionTypeConverter.Parse(reader.ReadContentAsString());
                            break;
                        case "MessageDisposition":
                            value.MessageDisposition = MessageDispositionTypeConverter.Parse(reader.ReadContentAsString());
                            value.MessageDispositionSpecified = true;
                            break;
                        case "SendMeetingInvitationsOrCancellations":
                            value.SendMeetingInvitationsOrCancellations = CalendarItemUpdateOperationTypeConverter.Parse(reader.ReadContentAsString());
                            value.SendMeetingInvitationsOrCancellationsSpecified = true;
                            break;
                        case "SuppressReadReceipts":
                            value.SuppressReadReceipts = reader.ReadContentAsBoolean();
                            value.SuppressReadReceiptsSpecified = true;
                            break;
                        default:
                            baseSerializer.DeserializeElement(reader, value);
                            break;
                    }
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class CreateItemSerializer

    [GeneratedCode("auto-generated", "")]
    internal class CreateItemSerializer : ObjectSerializer<CreateItemType>
    {
        private BaseRequestSerializer baseSerializer;
        private TargetFolderIdSerializer savedItemFolderIdSerializer;
        private ArrayOfAllItemsSerializer itemsSerializer;

        /// <summary>
        /// Returns an instance of a <see cref="CreateItemSerializer"/> serializer.
        /// </summary>
        public static CreateItemSerializer CreateSerializer(String elementName)
        {
            CreateItemSerializer ret = SerializerCache.GetCachedInstance<CreateItemSerializer>(elementName);

            if (ret == null)
            {
                ret = new CreateItemSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CreateItemSerializer"/>.
        /// </summary>
        public CreateItemSerializer(string elementName)
            : base(elementName)
        {
            baseSerializer = BaseRequestSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="CreateItemType"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, CreateItemType value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "SavedItemFolderId":
                            savedItemFolderIdSerializer = TargetFolderIdSerializer.CreateSerializer("SavedItemFolderId");
                            value.SavedItemFolderId = savedItemFolderIdSerializer.Deserialize(reader.ReadSubtree());
                            EndChildElement(reader, "SavedItemFolderId");
                            break;
                        case "Items":
                            itemsSerializer = ArrayOfAllItemsSerializer.CreateSerializer("Items");
                            value.Items = itemsSerializer.Deserialize(reader.ReadSubtree());
                            EndChildElement(reader, "Items");
                            break;
                        case "MessageDisposition":
                            value.MessageDisposition = MessageDispositionTypeConverter.Parse(reader.ReadContentAsString());
                            value.MessageDispositionSpecified = true;
                            break;
                        case "SendMeetingInvitations":
                            value.SendMeetingInvitations = CalendarItemCreateOrDeleteOperationTypeConverter.Parse(reader.ReadContentAsString());
                            value.SendMeetingInvitationsSpecified = true;
                            break;
                        default:
                            baseSerializer.DeserializeElement(reader, value);
                            break;
                    }
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class GetItemSerializer

    [GeneratedCode("auto-generated", "")]
    internal class GetItemSerializer : ObjectSerializer<GetItemType>
    {
        private BaseRequestSerializer baseSerializer;
        private ItemResponseShapeSerializer itemShapeSerializer;
        private OccurrenceItemIdSerializer occurrenceItemIdSerializer;
        private RecurringMasterItemIdSerializer recurringMasterItemIdSerializer;
        private RecurringMasterItemIdRangesSerializer recurringMasterItemIdRangesSerializer;
        private ItemIdSerializer itemIdSerializer;

        /// <summary>
        /// Returns an instance of a <see cref="GetItemSerializer"/> serializer.
        /// </summary>
        public static GetItemSerializer CreateSerializer(String elementName)
        {
            GetItemSerializer ret = SerializerCache.GetCachedInstance<GetItemSerializer>(elementName);

            if (ret == null)
            {
                ret = new GetItemSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="GetItemSerializer"/>.
        /// </summary>
        public GetItemSerializer(string elementName)
            : base(elementName)
        {
            baseSerializer = BaseRequestSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="GetItemType"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, GetItemType value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ItemShape":
                            itemShapeSerializer = ItemResponseShapeSerializer.CreateSerializer("ItemShape");
                            value.ItemShape = itemShapeSerializer.Deserialize(reader.ReadSubtree());
                            EndChildElement(reader, "ItemShape");
                            break;
                        case "ItemIds":
                            {
                                XmlReader itemIdsReader = reader.ReadSubtree();
                                List<BaseItemIdType> itemIds = new List<BaseItemIdType>();
                                while (ReadChildElement(itemIdsReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (itemIdsReader.LocalName)
                                        {
                                            case "OccurrenceItemId":
                                                occurrenceItemIdSerializer = OccurrenceItemIdSerializer.CreateSerializer("OccurrenceItemId");
                                                itemIds.Add(occurrenceItemIdSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "OccurrenceItemId");
                                                break;
                                            case "RecurringMasterItemId":
                                                recurringMasterItemIdSerializer = RecurringMasterItemIdSerializer.CreateSerializer("RecurringMasterItemId");
                                                itemIds.Add(recurringMasterItemIdSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "RecurringMasterItemId");
                                                break;
                                            case "RecurringMasterItemIdRanges":
                                                recurringMasterItemIdRangesSerializer = RecurringMasterItemIdRangesSerializer.CreateSerializer("RecurringMasterItemIdRanges");
                                                itemIds.Add(recurringMasterItemIdRangesSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "RecurringMasterItemIdRanges");
                                                break;
                                            case "ItemId":
                                                itemIdSerializer = ItemIdSerializer.CreateSerializer("ItemId");
                                                itemIds.Add(itemIdSerializer.Deserialize(itemIdsReader.ReadSubtree()));
                                                EndChildElement(reader, "ItemId");
                                                break;
                                        }
                                    }
                                    ReadNext(itemIdsReader);
                                }
                                value.ItemIds = itemIds.ToArray();
                            }
                            break;
                        default:
                            baseSerializer.DeserializeElement(reader, value);
                            break;
                    }
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class CreateFolderPathSerializer

    [GeneratedCode("auto-generated", "")]
    internal class CreateFolderPathSerializer : ObjectSerializer<CreateFolderPathType>
    {
        private BaseRequestSerializer baseSerializer;
        private TargetFolderIdSerializer parentFolderIdSerializer;
        private CalendarFolderSerializer calendarFolderSerializer;
        private FolderSerializer folderSerializer;
        private TasksFolderSerializer tasksFolderSerializer;
        private ContactsFolderSerializer contactsFolderSerializer;
        private SearchFolderSerializer searchFolderSerializer;

        /// <summary>
        /// Returns an instance of a <see cref="CreateFolderPathSerializer"/> serializer.
        /// </summary>
        public static CreateFolderPathSerializer CreateSerializer(String elementName)
        {
            CreateFolderPathSerializer ret = SerializerCache.GetCachedInstance<CreateFolderPathSerializer>(elementName);

            if (ret == null)
            {
                ret = new CreateFolderPathSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="CreateFolderPathSerializer"/>.
        /// </summary>
        public CreateFolderPathSerializer(string elementName)
            : base(elementName)
        {
            baseSerializer = BaseRequestSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="CreateFolderPathType"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, CreateFolderPathType value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ParentFolderId":
                            parentFolderIdSerializer = TargetFolderIdSerializer.CreateSerializer("ParentFolderId");
                            value.ParentFolderId = parentFolderIdSerializer.Deserialize(reader.ReadSubtree());
                            EndChildElement(reader, "ParentFolderId");
                            break;
                        case "RelativeFolderPath":
                            {
                                XmlReader foldersReader = reader.ReadSubtree();
                                List<BaseFolderType> folders = new List<BaseFolderType>();
                                while (ReadChildElement(foldersReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (foldersReader.LocalName)
                                        {
                                            case "CalendarFolder":
                                                calendarFolderSerializer = CalendarFolderSerializer.CreateSerializer("CalendarFolder");
                                                folders.Add(calendarFolderSerializer.Deserialize(foldersReader.ReadSubtree()));
                                                EndChildElement(reader, "CalendarFolder");
                                                break;
                                            case "Folder":
                                                folderSerializer = FolderSerializer.CreateSerializer("Folder");
                                                folders.Add(folderSerializer.Deserialize(foldersReader.ReadSubtree()));
                                                EndChildElement(reader, "Folder");
                                                break;
                                            case "TasksFolder":
                                                tasksFolderSerializer = TasksFolderSerializer.CreateSerializer("TasksFolder");
                                                folders.Add(tasksFolderSerializer.Deserialize(foldersReader.ReadSubtree()));
                                                EndChildElement(reader, "TasksFolder");
                                                break;
                                            case "ContactsFolder":
                                                contactsFolderSerializer = ContactsFolderSerializer.CreateSerializer("ContactsFolder");
                                                folders.Add(contactsFolderSerializer.Deserialize(foldersReader.ReadSubtree()));
                                                EndChildElement(reader, "ContactsFolder");
                                                break;
                                            case "SearchFolder":
                                                searchFolderSerializer = SearchFolderSerializer.CreateSerializer("SearchFolder");
                                                folders.Add(searchFolderSerializer.Deserialize(foldersReader.ReadSubtree()));
                                                EndChildElement(reader, "SearchFolder");
                                                break;
                                        }
                                    }
                                    ReadNext(foldersReader);
                                }
                                value.RelativeFolderPath = folders.ToArray();
                            }
                            break;
                        default:
                            baseSerializer.DeserializeElement(reader, value);
                            break;
                    }
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
    #region class UpdateFolderSerializer

    [GeneratedCode("auto-generated", "")]
    internal class UpdateFolderSerializer : ObjectSerializer<UpdateFolderType>
    {
        private BaseRequestSerializer baseSerializer;
        private FolderChangeSerializer folderChangeSerializer;

        /// <summary>
        /// Returns an instance of a <see cref="UpdateFolderSerializer"/> serializer.
        /// </summary>
        public static UpdateFolderSerializer CreateSerializer(String elementName)
        {
            UpdateFolderSerializer ret = SerializerCache.GetCachedInstance<UpdateFolderSerializer>(elementName);

            if (ret == null)
            {
                ret = new UpdateFolderSerializer(elementName);
                SerializerCache.Cache(ret);
            }

            return ret;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="UpdateFolderSerializer"/>.
        /// </summary>
        public UpdateFolderSerializer(string elementName)
            : base(elementName)
        {
            baseSerializer = BaseRequestSerializer.CreateSerializer(null);
        }


        /// <summary>
        /// Deserializes an instance of type <see cref="UpdateFolderType"/> from the current position of the <paramref name="reader"/>.
        /// </summary>
        public override void Deserialize(XmlReader reader, UpdateFolderType value)
        {
            bool containsBody = BeginRead(reader);
            if (containsBody)
                ReadNext(reader);

            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    if (reader.LocalName == "FolderChanges")
                    {
                        XmlReader folderChangesReader = reader.ReadSubtree();
                        List<FolderChangeType> folderChanges = new List<FolderChangeType>();
                        while (ReadChildElement(folderChangesReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (folderChangesReader.LocalName == "FolderChange")
                                {
                                    folderChangeSerializer = FolderChangeSerializer.CreateSerializer("FolderChange");
                                    folderChanges.Add(folderChangeSerializer.Deserialize(folderChangesReader.ReadSubtree()));
                                    EndChildElement(reader, "FolderChange");
                                }
                            }
                            ReadNext(folderChangesReader);
                        }
                        value.FolderChanges = folderChanges.ToArray();
                    }
                    else
                    {
                        baseSerializer.DeserializeElement(reader, value);
                    }
                }

                if (NotNilElement)
                    ReadNext(reader);

            } while (ReadUntilElement(reader));
        }
    }
    #endregion
}
