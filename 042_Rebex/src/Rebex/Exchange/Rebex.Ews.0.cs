/*
 * Turns the children of a ResponseMessages element into a ResponseMessagesType. Items holds one
 * parsed message per recognised child, and ItemsElementName records, at the same index, which
 * element each came from. Parse walks the children with an XmlReader and picks a per-message
 * schema object by the child's local name. It hands that schema a subtree reader limited to the
 * element, then calls Skip for it. Several element names share one schema class, so the parallel
 * name array is the only record of which operation a parsed item answered. Schema objects come
 * from Create, which asks SchemaHelper.Find first.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using RebexWSC;
    using System.Linq;
    using System.Collections.Generic;
    using System.Xml;
    
    
    /// <summary>
    /// Each field below holds the schema object most recently used for one family of child
    /// elements. Parse reassigns a field from Create on every match, so no field needs setting
    /// before Parse runs, and a value left from an earlier call is never read before being
    /// replaced. Fields typed by a shared schema class can point at a different instance from one
    /// element to the next, because Create is called with the element's own name each time.
    /// </summary>
    internal class ResponseMessagesTypeSchema : SchemaHelper<ResponseMessagesType> {
        
        /// <summary>
        /// Shared by the largest group of cases. Besides DeleteUserConfigurationResponseMessage it
        /// serves, among others, the create and update user configuration, delete folder, delete
        /// item, empty folder, send item, unsubscribe and client extension responses, each passing
        /// its own element name to Create.
        /// </summary>
        private DeleteUserConfigurationResponseMessageTypeSchema schema;
        
        /// <summary>
        /// Assigned only in the FindPeopleResponseMessage case. Each field from here to schema44
        /// that is not noted otherwise is likewise assigned by exactly one case.
        /// </summary>
        private FindPeopleResponseMessageTypeSchema schema0;
        
        private GetNonIndexableItemStatisticsResponseMessageTypeSchema schema1;
        
        private GetPasswordExpirationDateResponseMessageTypeSchema schema2;
        
        private GetRemindersResponseMessageTypeSchema schema3;
        
        private GetRoomListsResponseMessageTypeSchema schema4;
        
        /// <summary>
        /// Serves every response parsed by the ArchiveItem schema class. Besides the archive case,
        /// the copy, create, get and move item cases also assign this field, each with its own
        /// element name passed to Create.
        /// </summary>
        private ArchiveItemResponseMessageTypeSchema schema5;
        
        private ConvertIdResponseMessageTypeSchema schema6;
        
        /// <summary>
        /// Assigned by the copy, create, create-path, create-managed, get, move and update folder
        /// cases. After a parse it holds the instance obtained by whichever of those cases matched
        /// last.
        /// </summary>
        private CopyFolderResponseMessageTypeSchema schema7;
        
        /// <summary>
        /// Used for both CreateAttachmentResponseMessage and GetAttachmentResponseMessage. The two
        /// results are told apart only by their entries in ItemsElementName.
        /// </summary>
        private CreateAttachmentResponseMessageTypeSchema schema8;
        
        private DeleteAttachmentResponseMessageTypeSchema schema9;
        
        private ExpandDLResponseMessageTypeSchema schema10;
        
        private ExportItemsResponseMessageTypeSchema schema11;
        
        private FindFolderResponseMessageTypeSchema schema12;
        
        private FindItemResponseMessageTypeSchema schema13;
        
        private FindMailboxStatisticsByKeywordsResponseMessageTypeSchema schema14;
        
        private GetClientAccessTokenResponseMessageTypeSchema schema16;
        
        private GetConversationItemsResponseMessageTypeSchema schema17;
        
        private GetDiscoverySearchConfigurationResponseMessageTypeSchema schema18;
        
        private GetEventsResponseMessageTypeSchema schema19;
        
        private GetHoldOnMailboxesResponseMessageTypeSchema schema20;
        
        private GetNonIndexableItemDetailsResponseMessageTypeSchema schema21;
        
        private GetPersonaResponseMessageTypeSchema schema22;
        
        private GetRoomsResponseMessageTypeSchema schema23;
        
        private GetSearchableMailboxesResponseMessageTypeSchema schema24;
        
        private GetServerTimeZonesResponseMessageTypeSchema schema25;
        
        private GetSharingFolderResponseMessageTypeSchema schema26;
        
        private GetSharingMetadataResponseMessageTypeSchema schema27;
        
        private GetStreamingEventsResponseMessageTypeSchema schema28;
        
        private GetUserConfigurationResponseMessageTypeSchema schema29;
        
        private GetUserPhotoResponseMessageTypeSchema schema30;
        
        private GetUserRetentionPolicyTagsResponseMessageTypeSchema schema31;
        
        private MarkAsJunkResponseMessageTypeSchema schema32;
        
        private PerformReminderActionResponseMessageTypeSchema schema33;
        
        private RefreshSharingFolderResponseMessageTypeSchema schema34;
        
        private ResolveNamesResponseMessageTypeSchema schema35;
        
        private SearchMailboxesResponseMessageTypeSchema schema36;
        
        private SendNotificationResponseMessageTypeSchema schema37;
        
        private SetHoldOnMailboxesResponseMessageTypeSchema schema38;
        
        private SubscribeResponseMessageTypeSchema schema39;
        
        private SyncFolderHierarchyResponseMessageTypeSchema schema40;
        
        private SyncFolderItemsResponseMessageTypeSchema schema41;
        
        private UpdateItemInRecoverableItemsResponseMessageTypeSchema schema42;
        
        private UpdateItemResponseMessageTypeSchema schema43;
        
        private UploadItemsResponseMessageTypeSchema schema44;
        
        /// <summary>
        /// Passes the element name to the base. Create is the path in this file that builds
        /// instances, and it registers each one it builds; constructing directly skips that
        /// registration.
        /// </summary>
        public ResponseMessagesTypeSchema(string name) : 
                base(name) {
        }
        
        /// <summary>
        /// Returns what SchemaHelper.Find gives for the name, and builds and registers a new
        /// instance only when Find gives null. Example: a first call with "GetItemResponseMessage"
        /// that finds null constructs an instance, passes it to Register, and returns it.
        /// </summary>
        public static ResponseMessagesTypeSchema Create(string name) {
            ResponseMessagesTypeSchema s = SchemaHelper.Find<ResponseMessagesTypeSchema>(name);
            // Null from Find is the only trigger for construction. A non-null result is returned
            // untouched, without any check of its state.
            if ((s == null)) {
                s = new ResponseMessagesTypeSchema(name);
                SchemaHelper.Register(s);
            }
            return s;
        }
        
        /// <summary>
        /// Reads the children of a ResponseMessages element into result, appending to any Items and
        /// ItemsElementName already present. Both arrays are rebuilt from lists and written back
        /// only after the loop ends, so if a child parse throws, result keeps the arrays it had on
        /// entry. When nothing is recognised and both inputs were null, both arrays become empty
        /// rather than null.
        /// </summary>
        public override void Parse(XmlReader reader, ResponseMessagesType result) {
            // Advance runs only when the reader starts on an element or attribute node. Positioned
            // on any other node type, the loop begins at the current node unchanged.
            if (this.IsStartElementOrAttribute(reader)) {
                this.Advance(reader);
            }
            List<ResponseMessageType> itemsList;
            // A null Items array starts an empty list. Items and ItemsElementName are checked
            // separately, so one may be null while the other is not.
            if ((result.Items == null)) {
                itemsList = new List<ResponseMessageType>();
            }
            else {
                // The List constructor copies the array's elements, so the caller's array is not
                // modified in place; the new array assigned at the end replaces it. Example: Items
                // with 2 entries plus one parsed GetItemResponseMessage yields a 3-entry array
                // with the new item at index 2.
                itemsList = new List<ResponseMessageType>(result.Items);
            }
            // Kept in step with itemsList. Every case adds exactly one entry to each list, so the
            // enum value appended by a case lines up with the item that same case appended.
            List<ItemsChoiceType4> itemsElementNameList;
            if ((result.ItemsElementName == null)) {
                itemsElementNameList = new List<ItemsChoiceType4>();
            }
            else {
                itemsElementNameList = new List<ItemsChoiceType4>(result.ItemsElementName);
            }
            // A do-while, so the current node is inspected once before NextRecord is consulted.
            // NextRecord alone decides whether the loop runs again.
            do {
                // Only element and attribute nodes reach the name switch. Text, whitespace, end
                // tags and other node types go straight to the IsReturnCondition check without
                // adding anything.
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    string localName;
                    // Dispatch uses LocalName, so namespace prefixes play no part. Matching is an
                    // exact, case-sensitive string comparison, and a name with no case label is
                    // passed over without error.
                    if (((localName = reader.LocalName) != null)) {
                        // This switch is the whole mapping from element names to schema classes
                        // and ItemsChoiceType4 values. A new message type needs its own case here,
                        // and a label naming an enum member that does not exist will not compile.
                        switch (localName) {
                            // Every case follows the same four steps. It gets the schema for the
                            // element name, parses the element through a subtree reader and
                            // appends the result, calls Skip with the name, then appends the
                            // matching ItemsChoiceType4 value. The Create argument, the case
                            // label, the Skip argument and the enum member are the same word in
                            // each case and must be changed together.
                            case "DeleteUserConfigurationResponseMessage":
                                // Create is called again on every matching element rather than
                                // once. The field is simply overwritten with whatever Create
                                // returns for this name.
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("DeleteUserConfigurationResponseMessage");
                                // ReadSubtree limits the child schema to this element and its
                                // descendants, so the nested parser cannot read on into sibling
                                // messages. The outer reader must not be moved while that
                                // sub-reader is in use, which is why Skip comes after this call
                                // rather than before it.
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                // Skip is called with the element's name only once the subtree
                                // parse has returned, so the outer reader is handled only after
                                // the sub-reader is finished with it.
                                this.Skip(reader, "DeleteUserConfigurationResponseMessage");
                                // The enum entry is added after the item, so here and in every
                                // other case the two lists each grow by one.
                                itemsElementNameList.Add(ItemsChoiceType4.DeleteUserConfigurationResponseMessage);
                                break;
                            case "FindPeopleResponseMessage":
                                this.schema0 = FindPeopleResponseMessageTypeSchema.Create("FindPeopleResponseMessage");
                                itemsList.Add(this.schema0.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "FindPeopleResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.FindPeopleResponseMessage);
                                break;
                            case "GetNonIndexableItemStatisticsResponseMessage":
                                this.schema1 = GetNonIndexableItemStatisticsResponseMessageTypeSchema.Create("GetNonIndexableItemStatisticsResponseMessage");
                                itemsList.Add(this.schema1.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetNonIndexableItemStatisticsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage);
                                break;
                            // This label ends in Response without Message, as do
                            // GetRemindersResponse, GetRoomListsResponse, GetRoomsResponse and
                            // PerformReminderActionResponse. The switch compares whole strings, so
                            // adding the suffix would leave such elements unmatched and dropped.
                            case "GetPasswordExpirationDateResponse":
                                this.schema2 = GetPasswordExpirationDateResponseMessageTypeSchema.Create("GetPasswordExpirationDateResponse");
                                itemsList.Add(this.schema2.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetPasswordExpirationDateResponse");
                                itemsElementNameList.Add(ItemsChoiceType4.GetPasswordExpirationDateResponse);
                                break;
                            case "GetRemindersResponse":
                                // The schema class name has a Message suffix that the element name
                                // lacks. Create is keyed by the element string, not by the class
                                // name.
                                this.schema3 = GetRemindersResponseMessageTypeSchema.Create("GetRemindersResponse");
                                itemsList.Add(this.schema3.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetRemindersResponse");
                                itemsElementNameList.Add(ItemsChoiceType4.GetRemindersResponse);
                                break;
                            case "GetRoomListsResponse":
                                this.schema4 = GetRoomListsResponseMessageTypeSchema.Create("GetRoomListsResponse");
                                itemsList.Add(this.schema4.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetRoomListsResponse");
                                itemsElementNameList.Add(ItemsChoiceType4.GetRoomListsResponse);
                                break;
                            // First of several item responses parsed by the ArchiveItem schema
                            // class. The later copy, create, get and move item cases use the same
                            // class under their own names.
                            case "ArchiveItemResponseMessage":
                                this.schema5 = ArchiveItemResponseMessageTypeSchema.Create("ArchiveItemResponseMessage");
                                itemsList.Add(this.schema5.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "ArchiveItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.ArchiveItemResponseMessage);
                                break;
                            case "ConvertIdResponseMessage":
                                this.schema6 = ConvertIdResponseMessageTypeSchema.Create("ConvertIdResponseMessage");
                                itemsList.Add(this.schema6.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "ConvertIdResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.ConvertIdResponseMessage);
                                break;
                            case "CopyFolderResponseMessage":
                                this.schema7 = CopyFolderResponseMessageTypeSchema.Create("CopyFolderResponseMessage");
                                itemsList.Add(this.schema7.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CopyFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CopyFolderResponseMessage);
                                break;
                            // CopyItemResponseMessage is parsed by
                            // ArchiveItemResponseMessageTypeSchema, obtained from Create under the
                            // CopyItem name. The resulting item therefore has the same type as an
                            // archive result, and only the CopyItemResponseMessage enum entry
                            // records which operation it answered.
                            case "CopyItemResponseMessage":
                                this.schema5 = ArchiveItemResponseMessageTypeSchema.Create("CopyItemResponseMessage");
                                itemsList.Add(this.schema5.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CopyItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CopyItemResponseMessage);
                                break;
                            case "CreateAttachmentResponseMessage":
                                this.schema8 = CreateAttachmentResponseMessageTypeSchema.Create("CreateAttachmentResponseMessage");
                                itemsList.Add(this.schema8.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CreateAttachmentResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CreateAttachmentResponseMessage);
                                break;
                            // Folder-path creation results are parsed with the CopyFolder schema
                            // class. Create gets the CreateFolderPathResponseMessage name, so the
                            // instance comes from Find for this name, or is built and registered
                            // for it.
                            case "CreateFolderPathResponseMessage":
                                this.schema7 = CopyFolderResponseMessageTypeSchema.Create("CreateFolderPathResponseMessage");
                                itemsList.Add(this.schema7.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CreateFolderPathResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CreateFolderPathResponseMessage);
                                break;
                            // Same CopyFolder class again. With two folder-creation elements
                            // reaching one class, code reading Items must consult ItemsElementName
                            // to tell a plain create from a create-path result.
                            case "CreateFolderResponseMessage":
                                this.schema7 = CopyFolderResponseMessageTypeSchema.Create("CreateFolderResponseMessage");
                                itemsList.Add(this.schema7.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CreateFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CreateFolderResponseMessage);
                                break;
                            case "CreateItemResponseMessage":
                                this.schema5 = ArchiveItemResponseMessageTypeSchema.Create("CreateItemResponseMessage");
                                itemsList.Add(this.schema5.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CreateItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CreateItemResponseMessage);
                                break;
                            case "CreateManagedFolderResponseMessage":
                                this.schema7 = CopyFolderResponseMessageTypeSchema.Create("CreateManagedFolderResponseMessage");
                                itemsList.Add(this.schema7.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CreateManagedFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CreateManagedFolderResponseMessage);
                                break;
                            // Creating a user configuration is parsed with the class used for
                            // deleting one. This case writes to the shared schema field, replacing
                            // whatever instance an earlier case left there.
                            case "CreateUserConfigurationResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("CreateUserConfigurationResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "CreateUserConfigurationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.CreateUserConfigurationResponseMessage);
                                break;
                            case "DeleteAttachmentResponseMessage":
                                this.schema9 = DeleteAttachmentResponseMessageTypeSchema.Create("DeleteAttachmentResponseMessage");
                                itemsList.Add(this.schema9.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "DeleteAttachmentResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.DeleteAttachmentResponseMessage);
                                break;
                            case "DeleteFolderResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("DeleteFolderResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "DeleteFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.DeleteFolderResponseMessage);
                                break;
                            // Delete item, delete folder and empty folder results all go through
                            // the DeleteUserConfiguration class, so their Items entries cannot be
                            // told apart by type.
                            case "DeleteItemResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("DeleteItemResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "DeleteItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.DeleteItemResponseMessage);
                                break;
                            case "EmptyFolderResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("EmptyFolderResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "EmptyFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.EmptyFolderResponseMessage);
                                break;
                            case "ExpandDLResponseMessage":
                                this.schema10 = ExpandDLResponseMessageTypeSchema.Create("ExpandDLResponseMessage");
                                itemsList.Add(this.schema10.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "ExpandDLResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.ExpandDLResponseMessage);
                                break;
                            case "ExportItemsResponseMessage":
                                this.schema11 = ExportItemsResponseMessageTypeSchema.Create("ExportItemsResponseMessage");
                                itemsList.Add(this.schema11.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "ExportItemsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.ExportItemsResponseMessage);
                                break;
                            case "FindFolderResponseMessage":
                                this.schema12 = FindFolderResponseMessageTypeSchema.Create("FindFolderResponseMessage");
                                itemsList.Add(this.schema12.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "FindFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.FindFolderResponseMessage);
                                break;
                            case "FindItemResponseMessage":
                                this.schema13 = FindItemResponseMessageTypeSchema.Create("FindItemResponseMessage");
                                itemsList.Add(this.schema13.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "FindItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.FindItemResponseMessage);
                                break;
                            case "FindMailboxStatisticsByKeywordsResponseMessage":
                                this.schema14 = FindMailboxStatisticsByKeywordsResponseMessageTypeSchema.Create("FindMailboxStatisticsByKeywordsResponseMessage");
                                itemsList.Add(this.schema14.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "FindMailboxStatisticsByKeywordsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage);
                                break;
                            // A get response routed to the DeleteUserConfiguration class. The item
                            // it produces is whatever that class builds, so callers identify it by
                            // its GetAppManifestsResponseMessage entry.
                            case "GetAppManifestsResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("GetAppManifestsResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetAppManifestsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetAppManifestsResponseMessage);
                                break;
                            // Attachment retrieval shares the CreateAttachment schema class, so
                            // schema8 serves both attachment responses.
                            case "GetAttachmentResponseMessage":
                                this.schema8 = CreateAttachmentResponseMessageTypeSchema.Create("GetAttachmentResponseMessage");
                                itemsList.Add(this.schema8.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetAttachmentResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetAttachmentResponseMessage);
                                break;
                            case "GetClientAccessTokenResponseMessage":
                                this.schema16 = GetClientAccessTokenResponseMessageTypeSchema.Create("GetClientAccessTokenResponseMessage");
                                itemsList.Add(this.schema16.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetClientAccessTokenResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetClientAccessTokenResponseMessage);
                                break;
                            case "GetClientExtensionResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("GetClientExtensionResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetClientExtensionResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetClientExtensionResponseMessage);
                                break;
                            case "GetConversationItemsResponseMessage":
                                this.schema17 = GetConversationItemsResponseMessageTypeSchema.Create("GetConversationItemsResponseMessage");
                                itemsList.Add(this.schema17.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetConversationItemsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetConversationItemsResponseMessage);
                                break;
                            case "GetDiscoverySearchConfigurationResponseMessage":
                                this.schema18 = GetDiscoverySearchConfigurationResponseMessageTypeSchema.Create("GetDiscoverySearchConfigurationResponseMessage");
                                itemsList.Add(this.schema18.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetDiscoverySearchConfigurationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage);
                                break;
                            case "GetEncryptionConfigurationResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("GetEncryptionConfigurationResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetEncryptionConfigurationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetEncryptionConfigurationResponseMessage);
                                break;
                            case "GetEventsResponseMessage":
                                this.schema19 = GetEventsResponseMessageTypeSchema.Create("GetEventsResponseMessage");
                                itemsList.Add(this.schema19.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetEventsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetEventsResponseMessage);
                                break;
                            case "GetFolderResponseMessage":
                                this.schema7 = CopyFolderResponseMessageTypeSchema.Create("GetFolderResponseMessage");
                                itemsList.Add(this.schema7.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetFolderResponseMessage);
                                break;
                            case "GetHoldOnMailboxesResponseMessage":
                                this.schema20 = GetHoldOnMailboxesResponseMessageTypeSchema.Create("GetHoldOnMailboxesResponseMessage");
                                itemsList.Add(this.schema20.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetHoldOnMailboxesResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetHoldOnMailboxesResponseMessage);
                                break;
                            // Item retrieval also goes through the ArchiveItem class, so GetItem
                            // results share one item type with the create, copy and move results.
                            case "GetItemResponseMessage":
                                this.schema5 = ArchiveItemResponseMessageTypeSchema.Create("GetItemResponseMessage");
                                itemsList.Add(this.schema5.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetItemResponseMessage);
                                break;
                            case "GetNonIndexableItemDetailsResponseMessage":
                                this.schema21 = GetNonIndexableItemDetailsResponseMessageTypeSchema.Create("GetNonIndexableItemDetailsResponseMessage");
                                itemsList.Add(this.schema21.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetNonIndexableItemDetailsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage);
                                break;
                            case "GetPersonaResponseMessage":
                                this.schema22 = GetPersonaResponseMessageTypeSchema.Create("GetPersonaResponseMessage");
                                itemsList.Add(this.schema22.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetPersonaResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetPersonaResponseMessage);
                                break;
                            // The order of cases in the switch has no effect on which one runs,
                            // since each label is distinct. This case uses the shared schema field
                            // like the delete responses.
                            case "ApplyConversationActionResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("ApplyConversationActionResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "ApplyConversationActionResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.ApplyConversationActionResponseMessage);
                                break;
                            case "GetRoomsResponse":
                                this.schema23 = GetRoomsResponseMessageTypeSchema.Create("GetRoomsResponse");
                                itemsList.Add(this.schema23.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetRoomsResponse");
                                itemsElementNameList.Add(ItemsChoiceType4.GetRoomsResponse);
                                break;
                            case "GetSearchableMailboxesResponseMessage":
                                this.schema24 = GetSearchableMailboxesResponseMessageTypeSchema.Create("GetSearchableMailboxesResponseMessage");
                                itemsList.Add(this.schema24.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetSearchableMailboxesResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetSearchableMailboxesResponseMessage);
                                break;
                            case "GetServerTimeZonesResponseMessage":
                                this.schema25 = GetServerTimeZonesResponseMessageTypeSchema.Create("GetServerTimeZonesResponseMessage");
                                itemsList.Add(this.schema25.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetServerTimeZonesResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetServerTimeZonesResponseMessage);
                                break;
                            case "GetSharingFolderResponseMessage":
                                this.schema26 = GetSharingFolderResponseMessageTypeSchema.Create("GetSharingFolderResponseMessage");
                                itemsList.Add(this.schema26.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetSharingFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetSharingFolderResponseMessage);
                                break;
                            case "GetSharingMetadataResponseMessage":
                                this.schema27 = GetSharingMetadataResponseMessageTypeSchema.Create("GetSharingMetadataResponseMessage");
                                itemsList.Add(this.schema27.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetSharingMetadataResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetSharingMetadataResponseMessage);
                                break;
                            case "GetStreamingEventsResponseMessage":
                                this.schema28 = GetStreamingEventsResponseMessageTypeSchema.Create("GetStreamingEventsResponseMessage");
                                itemsList.Add(this.schema28.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetStreamingEventsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetStreamingEventsResponseMessage);
                                break;
                            case "GetUserConfigurationResponseMessage":
                                this.schema29 = GetUserConfigurationResponseMessageTypeSchema.Create("GetUserConfigurationResponseMessage");
                                itemsList.Add(this.schema29.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetUserConfigurationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetUserConfigurationResponseMessage);
                                break;
                            case "GetUserPhotoResponseMessage":
                                this.schema30 = GetUserPhotoResponseMessageTypeSchema.Create("GetUserPhotoResponseMessage");
                                itemsList.Add(this.schema30.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetUserPhotoResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetUserPhotoResponseMessage);
                                break;
                            case "GetUserRetentionPolicyTagsResponseMessage":
                                this.schema31 = GetUserRetentionPolicyTagsResponseMessageTypeSchema.Create("GetUserRetentionPolicyTagsResponseMessage");
                                itemsList.Add(this.schema31.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "GetUserRetentionPolicyTagsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage);
                                break;
                            // Another response routed to the shared DeleteUserConfiguration class.
                            // MarkAsJunkResponseMessage, just below, has its own class in
                            // schema32.
                            case "MarkAllItemsAsReadResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("MarkAllItemsAsReadResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "MarkAllItemsAsReadResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.MarkAllItemsAsReadResponseMessage);
                                break;
                            case "MarkAsJunkResponseMessage":
                                this.schema32 = MarkAsJunkResponseMessageTypeSchema.Create("MarkAsJunkResponseMessage");
                                itemsList.Add(this.schema32.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "MarkAsJunkResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.MarkAsJunkResponseMessage);
                                break;
                            // Moving a folder reuses schema7 like the other folder responses;
                            // UpdateFolderResponseMessage further down does the same.
                            case "MoveFolderResponseMessage":
                                this.schema7 = CopyFolderResponseMessageTypeSchema.Create("MoveFolderResponseMessage");
                                itemsList.Add(this.schema7.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "MoveFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.MoveFolderResponseMessage);
                                break;
                            case "MoveItemResponseMessage":
                                this.schema5 = ArchiveItemResponseMessageTypeSchema.Create("MoveItemResponseMessage");
                                itemsList.Add(this.schema5.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "MoveItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.MoveItemResponseMessage);
                                break;
                            case "PerformReminderActionResponse":
                                this.schema33 = PerformReminderActionResponseMessageTypeSchema.Create("PerformReminderActionResponse");
                                itemsList.Add(this.schema33.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "PerformReminderActionResponse");
                                itemsElementNameList.Add(ItemsChoiceType4.PerformReminderActionResponse);
                                break;
                            case "RefreshSharingFolderResponseMessage":
                                this.schema34 = RefreshSharingFolderResponseMessageTypeSchema.Create("RefreshSharingFolderResponseMessage");
                                itemsList.Add(this.schema34.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "RefreshSharingFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.RefreshSharingFolderResponseMessage);
                                break;
                            case "ResolveNamesResponseMessage":
                                this.schema35 = ResolveNamesResponseMessageTypeSchema.Create("ResolveNamesResponseMessage");
                                itemsList.Add(this.schema35.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "ResolveNamesResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.ResolveNamesResponseMessage);
                                break;
                            case "SearchMailboxesResponseMessage":
                                this.schema36 = SearchMailboxesResponseMessageTypeSchema.Create("SearchMailboxesResponseMessage");
                                itemsList.Add(this.schema36.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SearchMailboxesResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SearchMailboxesResponseMessage);
                                break;
                            case "SendItemResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("SendItemResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SendItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SendItemResponseMessage);
                                break;
                            case "SendNotificationResponseMessage":
                                this.schema37 = SendNotificationResponseMessageTypeSchema.Create("SendNotificationResponseMessage");
                                itemsList.Add(this.schema37.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SendNotificationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SendNotificationResponseMessage);
                                break;
                            case "SetClientExtensionResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("SetClientExtensionResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SetClientExtensionResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SetClientExtensionResponseMessage);
                                break;
                            case "SetEncryptionConfigurationResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("SetEncryptionConfigurationResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SetEncryptionConfigurationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SetEncryptionConfigurationResponseMessage);
                                break;
                            case "SetHoldOnMailboxesResponseMessage":
                                this.schema38 = SetHoldOnMailboxesResponseMessageTypeSchema.Create("SetHoldOnMailboxesResponseMessage");
                                itemsList.Add(this.schema38.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SetHoldOnMailboxesResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SetHoldOnMailboxesResponseMessage);
                                break;
                            case "SubscribeResponseMessage":
                                this.schema39 = SubscribeResponseMessageTypeSchema.Create("SubscribeResponseMessage");
                                itemsList.Add(this.schema39.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SubscribeResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SubscribeResponseMessage);
                                break;
                            case "SyncFolderHierarchyResponseMessage":
                                this.schema40 = SyncFolderHierarchyResponseMessageTypeSchema.Create("SyncFolderHierarchyResponseMessage");
                                itemsList.Add(this.schema40.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SyncFolderHierarchyResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SyncFolderHierarchyResponseMessage);
                                break;
                            case "SyncFolderItemsResponseMessage":
                                this.schema41 = SyncFolderItemsResponseMessageTypeSchema.Create("SyncFolderItemsResponseMessage");
                                itemsList.Add(this.schema41.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "SyncFolderItemsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.SyncFolderItemsResponseMessage);
                                break;
                            // SubscribeResponseMessage has its own class in schema39, but
                            // UnsubscribeResponseMessage goes through the shared
                            // DeleteUserConfiguration class.
                            case "UnsubscribeResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("UnsubscribeResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "UnsubscribeResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.UnsubscribeResponseMessage);
                                break;
                            case "UpdateFolderResponseMessage":
                                this.schema7 = CopyFolderResponseMessageTypeSchema.Create("UpdateFolderResponseMessage");
                                itemsList.Add(this.schema7.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "UpdateFolderResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.UpdateFolderResponseMessage);
                                break;
                            case "UpdateItemInRecoverableItemsResponseMessage":
                                this.schema42 = UpdateItemInRecoverableItemsResponseMessageTypeSchema.Create("UpdateItemInRecoverableItemsResponseMessage");
                                itemsList.Add(this.schema42.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "UpdateItemInRecoverableItemsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage);
                                break;
                            // Unlike the other item responses, UpdateItemResponseMessage has its
                            // own class in schema43 rather than the ArchiveItem class.
                            // UpdateItemInRecoverableItemsResponseMessage above uses yet another,
                            // in schema42.
                            case "UpdateItemResponseMessage":
                                this.schema43 = UpdateItemResponseMessageTypeSchema.Create("UpdateItemResponseMessage");
                                itemsList.Add(this.schema43.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "UpdateItemResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.UpdateItemResponseMessage);
                                break;
                            case "UpdateMailboxAssociationResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("UpdateMailboxAssociationResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "UpdateMailboxAssociationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.UpdateMailboxAssociationResponseMessage);
                                break;
                            case "UpdateUserConfigurationResponseMessage":
                                this.schema = DeleteUserConfigurationResponseMessageTypeSchema.Create("UpdateUserConfigurationResponseMessage");
                                itemsList.Add(this.schema.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "UpdateUserConfigurationResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.UpdateUserConfigurationResponseMessage);
                                break;
                            // Last recognised name. A child whose name matches none of the labels
                            // above, including one differing only in letter case, leaves both
                            // lists unchanged.
                            case "UploadItemsResponseMessage":
                                this.schema44 = UploadItemsResponseMessageTypeSchema.Create("UploadItemsResponseMessage");
                                itemsList.Add(this.schema44.Parse(reader.ReadSubtree()));
                                this.Skip(reader, "UploadItemsResponseMessage");
                                itemsElementNameList.Add(ItemsChoiceType4.UploadItemsResponseMessage);
                                break;
                        }
                    }
                }
                // IsReturnCondition is read after each node has been handled, matched or not. When
                // it is true, Advance is called once more before NextRecord is asked whether to
                // continue.
                if (this.IsReturnCondition) {
                    this.Advance(reader);
                }
            }
            while (this.NextRecord(reader));
            // Both arrays are written together, and only here at the end, so callers never see one
            // updated without the other. With null inputs and no matches, both become zero-length
            // arrays.
            result.Items = itemsList.ToArray();
            result.ItemsElementName = itemsElementNameList.ToArray();
        }
    }
}
