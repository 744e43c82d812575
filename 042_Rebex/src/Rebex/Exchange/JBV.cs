/*
 * Reads an XML response into objects through a chain of readers built on RO. LBV and GBV hand each
 * element or attribute node they meet to a YBV, on the same XmlReader; that YBV is obtained once
 * in their constructors. YBV looks only for a ResponseMessages element and passes a subtree of it
 * to a JBV. JBV matches each child's local name against a fixed set of response names, parses the
 * child with a reader chosen for that name, and appends the result and a matching ItemsChoiceType4
 * tag to two parallel arrays on the target. Each class is obtained through a static SB that calls
 * FO.B before it constructs anything.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Fills an XZT from the children of a ResponseMessages element. D receives one parsed GLT for
    /// each recognised child, and J receives, at the same index, the ItemsChoiceType4 member with
    /// the same name as that child. A child whose local name matches no case adds nothing to either
    /// array.
    /// </summary>
    internal class JBV : RO<XZT> {
        
        /// <summary>
        /// Holds the ZO reader last obtained in JB. Unlike most fields here, it serves many element
        /// names, among them the delete, create and update user-configuration responses,
        /// DeleteFolder, DeleteItem, EmptyFolder, SendItem and Unsubscribe. Its JB result is added
        /// to the list without a cast.
        /// </summary>
        private ZO responseMessageReader;
        
        /// <summary>
        /// Each reader field from here on is assigned only inside its case in JB and is read
        /// straight after on that same case. So each one holds the reader fetched for the most
        /// recent element of its kind, and JB relies on none of them between elements.
        /// </summary>
        private AFV findPeopleReader;
        
        private GYV nonIndexableItemStatisticsReader;
        
        private GFV passwordExpirationDateReader;
        
        private MGV remindersReader;
        
        private NGV roomListsReader;
        
        /// <summary>
        /// Shared by the ArchiveItem, CopyItem, CreateItem, GetItem and MoveItem responses. The
        /// same reader class TMV parses all five, so the tag written to J is what records which of
        /// them an entry came from.
        /// </summary>
        private TMV itemInfoReader;
        
        private NO convertIdReader;
        
        /// <summary>
        /// Shared by the CopyFolder, CreateFolderPath, CreateFolder, CreateManagedFolder,
        /// GetFolder, MoveFolder and UpdateFolder responses, each fetched through GMV.SB with its
        /// own element name.
        /// </summary>
        private GMV folderInfoReader;
        
        /// <summary>
        /// Shared by CreateAttachmentResponseMessage and GetAttachmentResponseMessage, both fetched
        /// through EMV.SB.
        /// </summary>
        private EMV attachmentInfoReader;
        
        private VMV deleteAttachmentReader;
        
        private PHV expandDLReader;
        
        private CMV exportItemsReader;
        
        private YMV findFolderReader;
        
        private BFV findItemReader;
        
        private TLV findMailboxStatisticsReader;
        
        private FFV clientAccessTokenReader;
        
        private DTV conversationItemsReader;
        
        private BYV discoverySearchConfigurationReader;
        
        private MHV eventsReader;
        
        private MYV holdOnMailboxesReader;
        
        private DYV nonIndexableItemDetailsReader;
        
        private ZFV personaReader;
        
        private SGV roomsReader;
        
        private ELV searchableMailboxesReader;
        
        private SHV serverTimeZonesReader;
        
        private KCV sharingFolderReader;
        
        private ECV sharingMetadataReader;
        
        private FHV streamingEventsReader;
        
        private UGV userConfigurationReader;
        
        private TVV userPhotoReader;
        
        private WVV retentionPolicyTagsReader;
        
        private AEV markAsJunkReader;
        
        private FGV reminderActionReader;
        
        private VCV refreshSharingFolderReader;
        
        private CFV resolveNamesReader;
        
        private PYV searchMailboxesReader;
        
        private YHV sendNotificationReader;
        
        private QYV setHoldOnMailboxesReader;
        
        private BHV subscribeReader;
        
        private ZCV syncFolderHierarchyReader;
        
        private PCV syncFolderItemsReader;
        
        private WMV updateItemInRecoverableItemsReader;
        
        private JMV updateItemReader;
        
        private QMV uploadItemsReader;

        /// <summary>
        /// Passes the string straight to the RO base constructor and initialises nothing else, so
        /// every reader field stays null until its case in JB first runs.
        /// </summary>
        public JBV(string s) : 
                base(s) {
        }

        /// <summary>
        /// Returns whatever FO.B&lt;JBV&gt; yields for s. Only when that is null does it build a
        /// new JBV from the same string and pass it to FO.N before returning it, so the caller
        /// never receives null from this method.
        /// </summary>
        public static JBV SB(string s) {
            JBV ret = (JBV)(FO.B<JBV>(s));
            if ((ret == null)) {
                ret = new JBV(s);
                FO.N(ret);
            }
            return ret;
        }

        /// <summary>
        /// Parses the current element's children into o, growing o.D and o.J rather than replacing
        /// what they already hold. Both arrays are copied into local lists, extended as children
        /// are read, and written back only after the loop ends. An exception thrown part-way
        /// through therefore leaves o.D and o.J exactly as they were.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, XZT o) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            // Starts from the existing o.D, and treats a null D as empty. Example: if o.D already
            // holds 2 entries and this call reads 3 recognised children, D ends with 5 entries,
            // the old 2 first.
            System.Collections.Generic.List<GLT> items;
            if ((o.D == null)) {
                items = new System.Collections.Generic.List<GLT>();
            }
            else {
                items = new System.Collections.Generic.List<GLT>(o.D);
            }
            // J is copied the same way. Entries in D and J are paired by index, and the new
            // entries line up only if the two arrays arrived with equal lengths.
            System.Collections.Generic.List<ItemsChoiceType4> itemTypes;
            if ((o.J == null)) {
                itemTypes = new System.Collections.Generic.List<ItemsChoiceType4>();
            }
            else {
                itemTypes = new System.Collections.Generic.List<ItemsChoiceType4>(o.J);
            }
            bool more;
            // A do-while, so the node the reader is on when JB starts is examined before FB is
            // consulted for the first time. The loop ends as soon as FB returns false.
            do {
                // Only element and attribute nodes reach the name switch. Text, whitespace and
                // end-element nodes go straight to the YB and FB steps at the bottom of the loop.
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    // A C# string switch compares by ordinal, case-sensitive equality, and
                    // LocalName carries no prefix or namespace. So the element's namespace plays
                    // no part, and a name that differs only in letter case matches no case.
                    switch (reader.LocalName) {
                        // Every case takes the same steps. It fetches a reader through its class's
                        // SB with the element name and parses reader.ReadSubtree(), which limits
                        // that reader to this element and its descendants. It then adds the result
                        // to items, calls QB with the same name, and records the tag. The tag is
                        // added after the item, so a throwing parse grows neither list; either way
                        // both lists are local and are dropped on an exception.
                        case "DeleteUserConfigurationResponseMessage":
                            this.responseMessageReader = ZO.SB("DeleteUserConfigurationResponseMessage");
                            // ZO's JB result needs no cast, so its static type already converts to
                            // GLT. The other readers' results are cast explicitly, and an object
                            // that is not a GLT would make such a cast throw InvalidCastException.
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "DeleteUserConfigurationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.DeleteUserConfigurationResponseMessage);
                            break;
                        // Example: if o.D and o.J are null on entry and the children are
                        // FindPeopleResponseMessage then GetRoomsResponse, D ends with two parsed
                        // objects in that order. J ends with FindPeopleResponseMessage then
                        // GetRoomsResponse.
                        case "FindPeopleResponseMessage":
                            this.findPeopleReader = AFV.SB("FindPeopleResponseMessage");
                            items.Add(((GLT)(this.findPeopleReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "FindPeopleResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.FindPeopleResponseMessage);
                            break;
                        case "GetNonIndexableItemStatisticsResponseMessage":
                            this.nonIndexableItemStatisticsReader = GYV.SB("GetNonIndexableItemStatisticsResponseMessage");
                            items.Add(((GLT)(this.nonIndexableItemStatisticsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetNonIndexableItemStatisticsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage);
                            break;
                        // This name has no Message suffix, and neither do GetRemindersResponse,
                        // GetRoomListsResponse, GetRoomsResponse and
                        // PerformReminderActionResponse. Each label repeats its element name
                        // exactly, since nothing here normalises names.
                        case "GetPasswordExpirationDateResponse":
                            this.passwordExpirationDateReader = GFV.SB("GetPasswordExpirationDateResponse");
                            items.Add(((GLT)(this.passwordExpirationDateReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetPasswordExpirationDateResponse");
                            itemTypes.Add(ItemsChoiceType4.GetPasswordExpirationDateResponse);
                            break;
                        case "GetRemindersResponse":
                            this.remindersReader = MGV.SB("GetRemindersResponse");
                            items.Add(((GLT)(this.remindersReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetRemindersResponse");
                            itemTypes.Add(ItemsChoiceType4.GetRemindersResponse);
                            break;
                        case "GetRoomListsResponse":
                            this.roomListsReader = NGV.SB("GetRoomListsResponse");
                            items.Add(((GLT)(this.roomListsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetRoomListsResponse");
                            itemTypes.Add(ItemsChoiceType4.GetRoomListsResponse);
                            break;
                        // ArchiveItem, like CopyItem, CreateItem, GetItem and MoveItem further
                        // down, reuses itemInfoReader but calls TMV.SB with its own element name.
                        // The field is therefore refetched whenever a different item response
                        // appears.
                        case "ArchiveItemResponseMessage":
                            this.itemInfoReader = TMV.SB("ArchiveItemResponseMessage");
                            items.Add(((GLT)(this.itemInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "ArchiveItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.ArchiveItemResponseMessage);
                            break;
                        case "ConvertIdResponseMessage":
                            this.convertIdReader = NO.SB("ConvertIdResponseMessage");
                            items.Add(((GLT)(this.convertIdReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "ConvertIdResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.ConvertIdResponseMessage);
                            break;
                        // The folder responses share folderInfoReader in the same way, and the
                        // string given to GMV.SB is always that element's own name.
                        case "CopyFolderResponseMessage":
                            this.folderInfoReader = GMV.SB("CopyFolderResponseMessage");
                            items.Add(((GLT)(this.folderInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "CopyFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CopyFolderResponseMessage);
                            break;
                        case "CopyItemResponseMessage":
                            this.itemInfoReader = TMV.SB("CopyItemResponseMessage");
                            items.Add(((GLT)(this.itemInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "CopyItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CopyItemResponseMessage);
                            break;
                        case "CreateAttachmentResponseMessage":
                            this.attachmentInfoReader = EMV.SB("CreateAttachmentResponseMessage");
                            items.Add(((GLT)(this.attachmentInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "CreateAttachmentResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CreateAttachmentResponseMessage);
                            break;
                        case "CreateFolderPathResponseMessage":
                            this.folderInfoReader = GMV.SB("CreateFolderPathResponseMessage");
                            items.Add(((GLT)(this.folderInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "CreateFolderPathResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CreateFolderPathResponseMessage);
                            break;
                        case "CreateFolderResponseMessage":
                            this.folderInfoReader = GMV.SB("CreateFolderResponseMessage");
                            items.Add(((GLT)(this.folderInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "CreateFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CreateFolderResponseMessage);
                            break;
                        case "CreateItemResponseMessage":
                            this.itemInfoReader = TMV.SB("CreateItemResponseMessage");
                            items.Add(((GLT)(this.itemInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "CreateItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CreateItemResponseMessage);
                            break;
                        case "CreateManagedFolderResponseMessage":
                            this.folderInfoReader = GMV.SB("CreateManagedFolderResponseMessage");
                            items.Add(((GLT)(this.folderInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "CreateManagedFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CreateManagedFolderResponseMessage);
                            break;
                        case "CreateUserConfigurationResponseMessage":
                            this.responseMessageReader = ZO.SB("CreateUserConfigurationResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "CreateUserConfigurationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.CreateUserConfigurationResponseMessage);
                            break;
                        case "DeleteAttachmentResponseMessage":
                            this.deleteAttachmentReader = VMV.SB("DeleteAttachmentResponseMessage");
                            items.Add(((GLT)(this.deleteAttachmentReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "DeleteAttachmentResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.DeleteAttachmentResponseMessage);
                            break;
                        case "DeleteFolderResponseMessage":
                            this.responseMessageReader = ZO.SB("DeleteFolderResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "DeleteFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.DeleteFolderResponseMessage);
                            break;
                        case "DeleteItemResponseMessage":
                            this.responseMessageReader = ZO.SB("DeleteItemResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "DeleteItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.DeleteItemResponseMessage);
                            break;
                        case "EmptyFolderResponseMessage":
                            this.responseMessageReader = ZO.SB("EmptyFolderResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "EmptyFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.EmptyFolderResponseMessage);
                            break;
                        case "ExpandDLResponseMessage":
                            this.expandDLReader = PHV.SB("ExpandDLResponseMessage");
                            items.Add(((GLT)(this.expandDLReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "ExpandDLResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.ExpandDLResponseMessage);
                            break;
                        case "ExportItemsResponseMessage":
                            this.exportItemsReader = CMV.SB("ExportItemsResponseMessage");
                            items.Add(((GLT)(this.exportItemsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "ExportItemsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.ExportItemsResponseMessage);
                            break;
                        case "FindFolderResponseMessage":
                            this.findFolderReader = YMV.SB("FindFolderResponseMessage");
                            items.Add(((GLT)(this.findFolderReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "FindFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.FindFolderResponseMessage);
                            break;
                        case "FindItemResponseMessage":
                            this.findItemReader = BFV.SB("FindItemResponseMessage");
                            items.Add(((GLT)(this.findItemReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "FindItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.FindItemResponseMessage);
                            break;
                        case "FindMailboxStatisticsByKeywordsResponseMessage":
                            this.findMailboxStatisticsReader = TLV.SB("FindMailboxStatisticsByKeywordsResponseMessage");
                            items.Add(((GLT)(this.findMailboxStatisticsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "FindMailboxStatisticsByKeywordsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage);
                            break;
                        // GetAppManifests, GetClientExtension and the other names without a
                        // dedicated field go through responseMessageReader, that is ZO, the same
                        // as the delete and user-configuration cases.
                        case "GetAppManifestsResponseMessage":
                            this.responseMessageReader = ZO.SB("GetAppManifestsResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "GetAppManifestsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetAppManifestsResponseMessage);
                            break;
                        case "GetAttachmentResponseMessage":
                            this.attachmentInfoReader = EMV.SB("GetAttachmentResponseMessage");
                            items.Add(((GLT)(this.attachmentInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetAttachmentResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetAttachmentResponseMessage);
                            break;
                        case "GetClientAccessTokenResponseMessage":
                            this.clientAccessTokenReader = FFV.SB("GetClientAccessTokenResponseMessage");
                            items.Add(((GLT)(this.clientAccessTokenReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetClientAccessTokenResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetClientAccessTokenResponseMessage);
                            break;
                        case "GetClientExtensionResponseMessage":
                            this.responseMessageReader = ZO.SB("GetClientExtensionResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "GetClientExtensionResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetClientExtensionResponseMessage);
                            break;
                        case "GetConversationItemsResponseMessage":
                            this.conversationItemsReader = DTV.SB("GetConversationItemsResponseMessage");
                            items.Add(((GLT)(this.conversationItemsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetConversationItemsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetConversationItemsResponseMessage);
                            break;
                        case "GetDiscoverySearchConfigurationResponseMessage":
                            this.discoverySearchConfigurationReader = BYV.SB("GetDiscoverySearchConfigurationResponseMessage");
                            items.Add(((GLT)(this.discoverySearchConfigurationReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetDiscoverySearchConfigurationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage);
                            break;
                        case "GetEncryptionConfigurationResponseMessage":
                            this.responseMessageReader = ZO.SB("GetEncryptionConfigurationResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "GetEncryptionConfigurationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetEncryptionConfigurationResponseMessage);
                            break;
                        case "GetEventsResponseMessage":
                            this.eventsReader = MHV.SB("GetEventsResponseMessage");
                            items.Add(((GLT)(this.eventsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetEventsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetEventsResponseMessage);
                            break;
                        case "GetFolderResponseMessage":
                            this.folderInfoReader = GMV.SB("GetFolderResponseMessage");
                            items.Add(((GLT)(this.folderInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetFolderResponseMessage);
                            break;
                        // GetHoldOnMailboxes and SetHoldOnMailboxes, further down, are parsed by
                        // different classes, MYV and QYV, each with its own field.
                        case "GetHoldOnMailboxesResponseMessage":
                            this.holdOnMailboxesReader = MYV.SB("GetHoldOnMailboxesResponseMessage");
                            items.Add(((GLT)(this.holdOnMailboxesReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetHoldOnMailboxesResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetHoldOnMailboxesResponseMessage);
                            break;
                        case "GetItemResponseMessage":
                            this.itemInfoReader = TMV.SB("GetItemResponseMessage");
                            items.Add(((GLT)(this.itemInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetItemResponseMessage);
                            break;
                        case "GetNonIndexableItemDetailsResponseMessage":
                            this.nonIndexableItemDetailsReader = DYV.SB("GetNonIndexableItemDetailsResponseMessage");
                            items.Add(((GLT)(this.nonIndexableItemDetailsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetNonIndexableItemDetailsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage);
                            break;
                        case "GetPersonaResponseMessage":
                            this.personaReader = ZFV.SB("GetPersonaResponseMessage");
                            items.Add(((GLT)(this.personaReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetPersonaResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetPersonaResponseMessage);
                            break;
                        // This label sits among the Get cases, but switch labels are matched by
                        // value, so their order has no effect. The order of entries in D and J
                        // follows the order in which the elements appear in the XML.
                        case "ApplyConversationActionResponseMessage":
                            this.responseMessageReader = ZO.SB("ApplyConversationActionResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "ApplyConversationActionResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.ApplyConversationActionResponseMessage);
                            break;
                        case "GetRoomsResponse":
                            this.roomsReader = SGV.SB("GetRoomsResponse");
                            items.Add(((GLT)(this.roomsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetRoomsResponse");
                            itemTypes.Add(ItemsChoiceType4.GetRoomsResponse);
                            break;
                        case "GetSearchableMailboxesResponseMessage":
                            this.searchableMailboxesReader = ELV.SB("GetSearchableMailboxesResponseMessage");
                            items.Add(((GLT)(this.searchableMailboxesReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetSearchableMailboxesResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetSearchableMailboxesResponseMessage);
                            break;
                        case "GetServerTimeZonesResponseMessage":
                            this.serverTimeZonesReader = SHV.SB("GetServerTimeZonesResponseMessage");
                            items.Add(((GLT)(this.serverTimeZonesReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetServerTimeZonesResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetServerTimeZonesResponseMessage);
                            break;
                        case "GetSharingFolderResponseMessage":
                            this.sharingFolderReader = KCV.SB("GetSharingFolderResponseMessage");
                            items.Add(((GLT)(this.sharingFolderReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetSharingFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetSharingFolderResponseMessage);
                            break;
                        case "GetSharingMetadataResponseMessage":
                            this.sharingMetadataReader = ECV.SB("GetSharingMetadataResponseMessage");
                            items.Add(((GLT)(this.sharingMetadataReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetSharingMetadataResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetSharingMetadataResponseMessage);
                            break;
                        case "GetStreamingEventsResponseMessage":
                            this.streamingEventsReader = FHV.SB("GetStreamingEventsResponseMessage");
                            items.Add(((GLT)(this.streamingEventsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetStreamingEventsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetStreamingEventsResponseMessage);
                            break;
                        case "GetUserConfigurationResponseMessage":
                            this.userConfigurationReader = UGV.SB("GetUserConfigurationResponseMessage");
                            items.Add(((GLT)(this.userConfigurationReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetUserConfigurationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetUserConfigurationResponseMessage);
                            break;
                        case "GetUserPhotoResponseMessage":
                            this.userPhotoReader = TVV.SB("GetUserPhotoResponseMessage");
                            items.Add(((GLT)(this.userPhotoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetUserPhotoResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetUserPhotoResponseMessage);
                            break;
                        case "GetUserRetentionPolicyTagsResponseMessage":
                            this.retentionPolicyTagsReader = WVV.SB("GetUserRetentionPolicyTagsResponseMessage");
                            items.Add(((GLT)(this.retentionPolicyTagsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "GetUserRetentionPolicyTagsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage);
                            break;
                        case "MarkAllItemsAsReadResponseMessage":
                            this.responseMessageReader = ZO.SB("MarkAllItemsAsReadResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "MarkAllItemsAsReadResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.MarkAllItemsAsReadResponseMessage);
                            break;
                        case "MarkAsJunkResponseMessage":
                            this.markAsJunkReader = AEV.SB("MarkAsJunkResponseMessage");
                            items.Add(((GLT)(this.markAsJunkReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "MarkAsJunkResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.MarkAsJunkResponseMessage);
                            break;
                        case "MoveFolderResponseMessage":
                            this.folderInfoReader = GMV.SB("MoveFolderResponseMessage");
                            items.Add(((GLT)(this.folderInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "MoveFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.MoveFolderResponseMessage);
                            break;
                        case "MoveItemResponseMessage":
                            this.itemInfoReader = TMV.SB("MoveItemResponseMessage");
                            items.Add(((GLT)(this.itemInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "MoveItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.MoveItemResponseMessage);
                            break;
                        case "PerformReminderActionResponse":
                            this.reminderActionReader = FGV.SB("PerformReminderActionResponse");
                            items.Add(((GLT)(this.reminderActionReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "PerformReminderActionResponse");
                            itemTypes.Add(ItemsChoiceType4.PerformReminderActionResponse);
                            break;
                        case "RefreshSharingFolderResponseMessage":
                            this.refreshSharingFolderReader = VCV.SB("RefreshSharingFolderResponseMessage");
                            items.Add(((GLT)(this.refreshSharingFolderReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "RefreshSharingFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.RefreshSharingFolderResponseMessage);
                            break;
                        case "ResolveNamesResponseMessage":
                            this.resolveNamesReader = CFV.SB("ResolveNamesResponseMessage");
                            items.Add(((GLT)(this.resolveNamesReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "ResolveNamesResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.ResolveNamesResponseMessage);
                            break;
                        case "SearchMailboxesResponseMessage":
                            this.searchMailboxesReader = PYV.SB("SearchMailboxesResponseMessage");
                            items.Add(((GLT)(this.searchMailboxesReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "SearchMailboxesResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SearchMailboxesResponseMessage);
                            break;
                        case "SendItemResponseMessage":
                            this.responseMessageReader = ZO.SB("SendItemResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "SendItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SendItemResponseMessage);
                            break;
                        case "SendNotificationResponseMessage":
                            this.sendNotificationReader = YHV.SB("SendNotificationResponseMessage");
                            items.Add(((GLT)(this.sendNotificationReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "SendNotificationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SendNotificationResponseMessage);
                            break;
                        case "SetClientExtensionResponseMessage":
                            this.responseMessageReader = ZO.SB("SetClientExtensionResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "SetClientExtensionResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SetClientExtensionResponseMessage);
                            break;
                        case "SetEncryptionConfigurationResponseMessage":
                            this.responseMessageReader = ZO.SB("SetEncryptionConfigurationResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "SetEncryptionConfigurationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SetEncryptionConfigurationResponseMessage);
                            break;
                        case "SetHoldOnMailboxesResponseMessage":
                            this.setHoldOnMailboxesReader = QYV.SB("SetHoldOnMailboxesResponseMessage");
                            items.Add(((GLT)(this.setHoldOnMailboxesReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "SetHoldOnMailboxesResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SetHoldOnMailboxesResponseMessage);
                            break;
                        case "SubscribeResponseMessage":
                            this.subscribeReader = BHV.SB("SubscribeResponseMessage");
                            items.Add(((GLT)(this.subscribeReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "SubscribeResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SubscribeResponseMessage);
                            break;
                        case "SyncFolderHierarchyResponseMessage":
                            this.syncFolderHierarchyReader = ZCV.SB("SyncFolderHierarchyResponseMessage");
                            items.Add(((GLT)(this.syncFolderHierarchyReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "SyncFolderHierarchyResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SyncFolderHierarchyResponseMessage);
                            break;
                        case "SyncFolderItemsResponseMessage":
                            this.syncFolderItemsReader = PCV.SB("SyncFolderItemsResponseMessage");
                            items.Add(((GLT)(this.syncFolderItemsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "SyncFolderItemsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.SyncFolderItemsResponseMessage);
                            break;
                        case "UnsubscribeResponseMessage":
                            this.responseMessageReader = ZO.SB("UnsubscribeResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "UnsubscribeResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.UnsubscribeResponseMessage);
                            break;
                        case "UpdateFolderResponseMessage":
                            this.folderInfoReader = GMV.SB("UpdateFolderResponseMessage");
                            items.Add(((GLT)(this.folderInfoReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "UpdateFolderResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.UpdateFolderResponseMessage);
                            break;
                        // UpdateItemInRecoverableItems and UpdateItem use different classes, WMV
                        // and JMV, even though their names share a prefix. The switch matches
                        // whole names, so neither can catch the other.
                        case "UpdateItemInRecoverableItemsResponseMessage":
                            this.updateItemInRecoverableItemsReader = WMV.SB("UpdateItemInRecoverableItemsResponseMessage");
                            items.Add(((GLT)(this.updateItemInRecoverableItemsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "UpdateItemInRecoverableItemsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage);
                            break;
                        case "UpdateItemResponseMessage":
                            this.updateItemReader = JMV.SB("UpdateItemResponseMessage");
                            items.Add(((GLT)(this.updateItemReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "UpdateItemResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.UpdateItemResponseMessage);
                            break;
                        case "UpdateMailboxAssociationResponseMessage":
                            this.responseMessageReader = ZO.SB("UpdateMailboxAssociationResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "UpdateMailboxAssociationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.UpdateMailboxAssociationResponseMessage);
                            break;
                        case "UpdateUserConfigurationResponseMessage":
                            this.responseMessageReader = ZO.SB("UpdateUserConfigurationResponseMessage");
                            items.Add(this.responseMessageReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "UpdateUserConfigurationResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.UpdateUserConfigurationResponseMessage);
                            break;
                        case "UploadItemsResponseMessage":
                            this.uploadItemsReader = QMV.SB("UploadItemsResponseMessage");
                            items.Add(((GLT)(this.uploadItemsReader.JB(reader.ReadSubtree()))));
                            this.QB(reader, "UploadItemsResponseMessage");
                            itemTypes.Add(ItemsChoiceType4.UploadItemsResponseMessage);
                            break;
                    }
                }
                // This step runs for every node, including ones the switch did not match, and
                // always before FB decides whether to go on.
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                // Whether the loop continues depends only on FB's result for the reader at this
                // point.
                more = this.FB(reader);
            } while (more);
            // Written back only after the loop, and always as arrays. If both inputs were null and
            // no child was recognised, D and J become empty arrays rather than staying null.
            o.D = items.ToArray();
            o.J = itemTypes.ToArray();
        }
    }
    
    /// <summary>
    /// Fills an IZT by finding a ResponseMessages element among the nodes it walks and storing the
    /// JBV result in o.D. Nodes with any other name leave o untouched.
    /// </summary>
    internal class YBV : RO<IZT> {
        
        /// <summary>
        /// Reassigned from JBV.SB("ResponseMessages") each time such an element is met.
        /// </summary>
        private JBV responseMessagesReader;
        
        public YBV(string s) : 
                base(s) {
        }

        /// <summary>
        /// Same pattern as JBV.SB, using FO.B&lt;YBV&gt;. A new YBV is built and passed to FO.N
        /// only when FO.B returned null.
        /// </summary>
        public static YBV SB(string s) {
            YBV ret = (YBV)(FO.B<YBV>(s));
            if ((ret == null)) {
                ret = new YBV(s);
                FO.N(ret);
            }
            return ret;
        }

        /// <summary>
        /// Walks the nodes with the same LB/GB check and do-while loop as JBV.JB, but recognises a
        /// single name.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, IZT o) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    switch (reader.LocalName) {
                        case "ResponseMessages":
                            // The inner JBV is handed a subtree reader, so its loop stays within
                            // this ResponseMessages element and its descendants.
                            this.responseMessagesReader = JBV.SB("ResponseMessages");
                            // o.D is assigned, not appended to. If two ResponseMessages elements
                            // appear, only the result from the later one remains.
                            o.D = this.responseMessagesReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ResponseMessages");
                            break;
                    }
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            } while (more);
        }
    }
    
    /// <summary>
    /// Fills a UZT by passing it, as an IZT, to a YBV. It has no name switch of its own.
    /// </summary>
    internal class LBV : RO<UZT> {
        
        /// <summary>
        /// Obtained once in the constructor and kept for the life of the LBV. JBV and YBV, by
        /// contrast, fetch their inner readers inside JB each time a name matches.
        /// </summary>
        private YBV responseReader;

        /// <summary>
        /// Calls YBV.SB with null rather than an element name. The YBV used here is therefore
        /// whatever FO.B&lt;YBV&gt;(null) yields, or a new YBV built with a null string.
        /// </summary>
        public LBV(string s) : 
                base(s) {
            this.responseReader = YBV.SB(null);
        }

        public static LBV SB(string s) {
            LBV ret = (LBV)(FO.B<LBV>(s));
            if ((ret == null)) {
                ret = new LBV(s);
                FO.N(ret);
            }
            return ret;
        }

        /// <summary>
        /// Hands the whole reader, not a subtree, to YBV.JB. The nested loop therefore reads from
        /// the same XmlReader, and this loop continues from wherever that loop stopped.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, UZT o) {
            if ((this.LB(reader) == true)) {
                this.GB(reader);
            }
            bool more;
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string name = reader.LocalName;
                    // Runs for every element or attribute node, whatever its name, and passes the
                    // same o each time. All calls therefore write into one target, and a later
                    // ResponseMessages replaces o.D as YBV.JB does.
                    this.responseReader.JB(reader, ((IZT)(o)));
                }
                // The YB/GB step is taken here after the nested YBV call has returned, before FB
                // is asked whether to continue.
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            } while (more);
        }
    }

    /// <summary>
    /// Mirrors LBV for a ZZT target. It has the same constructor setup and hands every element or
    /// attribute node to a YBV, with o cast to IZT.
    /// </summary>
    internal class GBV : RO<ZZT> {
        
        private YBV responseReader;
        
        public GBV(string s) : 
                base(s) {
            // As in LBV, the YBV comes from SB with a null string and is fixed for this instance's
            // lifetime.
            responseReader = YBV.SB(null);
        }

        public static GBV SB(string s) {
            GBV ret = (GBV)(FO.B<GBV>(s));
            if ((ret == null)) {
                ret = new GBV(s);
                FO.N(ret);
            }
            return ret;
        }

        /// <summary>
        /// The loop body matches LBV.JB step for step. Calling LB and GB without this. changes
        /// nothing.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, ZZT o) {
            if ((LB(reader) == true)) {
                GB(reader);
            }
            bool more;
            do {
                if ((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string name = reader.LocalName;
                    // The same ZZT object goes to YBV.JB for every node visited. All results
                    // therefore land on, or overwrite, that one target, exactly as in LBV.
                    this.responseReader.JB(reader, ((IZT)(o)));
                }
                if ((this.YB == true)) {
                    this.GB(reader);
                }
                more = this.FB(reader);
            } while (more);
        }
    }
}
