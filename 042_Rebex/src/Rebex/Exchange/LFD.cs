/*
 * Writes one XML element whose children are a mixed sequence of response messages in the Exchange
 * Web Services messages namespace, naming each child from a parallel array of ItemsChoiceType4
 * tags. YT returns an LFD for a given element name and namespace, reusing one that CW.I finds
 * under the key "namespace/element" or creating and handing a new one to CW.W. ZT does the
 * writing. It opens the wrapper element when ElementName is set and checks that SCP's Z and D
 * arrays have the same length. It then walks both arrays in step, checks each entry against the
 * type its tag requires, and hands the entry to that type's serializer, fetched through its own
 * YT. The 45 fields only hold whichever child serializer was fetched last; ZT assigns each one
 * immediately before using it and never reads a value left from an earlier entry or call.
 */
using System;
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange {
	/// <summary>
	/// The ElementName and XmlNamespace read in ZT are not declared here, so they come from
	/// VTY&lt;SCP&gt;. ZT overrides the base writer method for SCP values.
	/// </summary>
	internal class LFD : VTY<SCP> {
		/// <summary>
		/// Shared by the 16 cases that only reject null and do no type check:
		/// ApplyConversationAction, CreateUserConfiguration, DeleteFolder, DeleteItem,
		/// DeleteUserConfiguration, EmptyFolder, GetAppManifests, GetClientExtension,
		/// GetEncryptionConfiguration, MarkAllItemsAsRead, SendItem, SetClientExtension,
		/// SetEncryptionConfiguration, Unsubscribe, UpdateMailboxAssociation and
		/// UpdateUserConfiguration. Each of these cases reassigns it with its own element name
		/// before writing.
		/// </summary>
		private DMY responseMessageSerializer;
		/// <summary>
		/// Like most fields here, this one serves a single case (FindPeople, which requires THP
		/// entries). Only responseMessageSerializer, itemInfoSerializer, folderInfoSerializer and
		/// attachmentInfoSerializer are shared between cases.
		/// </summary>
		private FXD findPeopleSerializer;
		private TSY nonIndexableItemStatisticsSerializer;
		private MPD passwordExpirationSerializer;
		private NRY remindersSerializer;
		private RRY roomListsSerializer;
		/// <summary>
		/// Shared by the five item cases ArchiveItem, CopyItem, CreateItem, GetItem and MoveItem.
		/// All of them require NHP entries and differ only in the element name passed to IXD.YT.
		/// </summary>
		private IXD itemInfoSerializer;
		private NZD convertIdSerializer;
		/// <summary>
		/// Shared by the seven folder cases CopyFolder, CreateFolderPath, CreateFolder,
		/// CreateManagedFolder, GetFolder, MoveFolder and UpdateFolder. All of them require ZCP
		/// entries.
		/// </summary>
		private MXD folderInfoSerializer;
		/// <summary>
		/// Shared by CreateAttachment and GetAttachment, which both require QHP entries.
		/// DeleteAttachment uses its own HXD serializer and EHP type instead.
		/// </summary>
		private CXD attachmentInfoSerializer;
		private HXD deleteAttachmentSerializer;
		private RDD expandDLSerializer;
		private AXD exportItemsSerializer;
		private BXD findFolderSerializer;
		private VPD findItemSerializer;
		private COY mailboxStatisticsSerializer;
		private NPD clientAccessTokenSerializer;
		private IQY conversationItemsSerializer;
		private USY discoverySearchConfigurationSerializer;
		private UDD getEventsSerializer;
		private NSY getHoldOnMailboxesSerializer;
		private WSY nonIndexableItemDetailsSerializer;
		private XXD personaSerializer;
		private VRY roomsSerializer;
		private HOY searchableMailboxesSerializer;
		private SDD serverTimeZonesSerializer;
		private JZD sharingFolderSerializer;
		private HZD sharingMetadataSerializer;
		private NDD streamingEventsSerializer;
		/// <summary>
		/// Serves only GetUserConfiguration, with GXP entries. The Create, Delete and Update
		/// user-configuration tags go through responseMessageSerializer instead.
		/// </summary>
		private DZD userConfigurationSerializer;
		private HAY userPhotoSerializer;
		private CAY retentionPolicyTagsSerializer;
		private PQY markAsJunkSerializer;
		private QRY reminderActionSerializer;
		private KZD refreshSharingFolderSerializer;
		private APD resolveNamesSerializer;
		private OSY searchMailboxesSerializer;
		private BDD sendNotificationSerializer;
		private ASY setHoldOnMailboxesSerializer;
		private VDD subscribeSerializer;
		private XYD syncFolderHierarchySerializer;
		private RZD syncFolderItemsSerializer;
		private WXD updateItemInRecoverableItemsSerializer;
		private LXD updateItemSerializer;
		private EXD uploadItemsSerializer;
		/// <summary>
		/// Passes both names straight to VTY&lt;SCP&gt; and does nothing else. Only YT also
		/// involves CW, so building an instance directly skips the CW lookup and registration.
		/// </summary>
		public LFD (string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
		}
		/// <summary>
		/// Returns an existing instance when CW.I finds one under the joined key; otherwise it
		/// builds one with these names and passes it to CW.W. In C#, a null elementName or
		/// xmlNamespace joins as an empty string. For example, (null, "urn:a") and ("", "urn:a")
		/// both give the key "urn:a/".
		/// </summary>
		public static LFD YT (string elementName, string xmlNamespace) {
			// The key puts the namespace first, then a slash, then the element name. For example,
			// element "Items" in namespace "urn:a" gives "urn:a/Items".
			LFD serializer = Rebex.Exchange.CW.I<LFD>(xmlNamespace + "/" + elementName);
			// A non-null result is returned as found, so the arguments of this call are not
			// applied to it again.
			if (serializer == null) {
				serializer = new LFD(elementName, xmlNamespace);
				// The fresh instance is handed to CW.W before it is returned. CW.I is the only
				// lookup YT performs.
				Rebex.Exchange.CW.W(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// Output order is the optional wrapper start, then each entry of value.Z in index order,
		/// then the wrapper end. A null value fails with NullReferenceException when value.Z is
		/// read. Any exception thrown after the start element leaves that element open in the
		/// writer, because the end is written only on the normal path.
		/// </summary>
		public override void ZT (XmlWriter writer, SCP value) {
			// With a null ElementName, the children are written directly inside whatever element
			// the writer already has open, with no wrapper and no end element.
			if (ElementName != null) {
				// This is the XmlWriter overload taking prefix, local name and namespace. The
				// prefix is whatever RTY.Q returns for XmlNamespace.
				writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName
					, XmlNamespace);
			}
			// A null Z writes no children, leaving an empty wrapper (or no output at all when
			// ElementName is null). An empty array has the same effect, because the loop runs zero
			// times.
			if (value.Z != null) {
				// D holds one ItemsChoiceType4 tag per entry of Z, and D[i] decides both the
				// element name and the required type of Z[i]. A mismatch throws after the start
				// element but before any child. For example, 3 entries and 2 tags fail here with
				// nothing written inside the wrapper.
				if (value.Z.Length != value.D.Length) {
					throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
				}
				// Entries are visited strictly by index, so the XML child order equals the array
				// order. Repeated tags produce repeated sibling elements of the same name.
				for (int i = 0; i < value.Z.Length; i = i + 1) {
					// Every case follows one pattern. It checks Z[i] against the type its tag
					// requires, fetches that type's serializer through YT under the tag's element
					// name in the messages namespace, and lets that serializer's ZT write the
					// child. A tag with no case leaves the switch without output or error, and the
					// loop moves on.
					switch (value.D[i]) {
					// The DMY cases only reject null. DMY's ZT receives the entry without a cast,
					// so any non-null entry is accepted under these tags whatever its runtime
					// type.
					case ItemsChoiceType4.ApplyConversationActionResponseMessage:
						// A null entry here reports the same "does not match its type" message
						// that the typed cases use for a wrong type.
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("ApplyConversationActionResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					// The is test is also false for null, so under a typed tag a null entry throws
					// the same exception as an entry of the wrong type.
					case ItemsChoiceType4.ArchiveItemResponseMessage:
						if (!(value.Z[i] is NHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						// The element name given here is the only thing that separates ArchiveItem
						// output from the other four NHP cases, since they all go through IXD and
						// overwrite the same field.
						itemInfoSerializer = IXD.YT("ArchiveItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						itemInfoSerializer.ZT(writer, (NHP) value.Z[i]);
						continue;
					// ConvertId is the only tag that accepts XFP, and NZD serves only this case.
					case ItemsChoiceType4.ConvertIdResponseMessage:
						if (!(value.Z[i] is XFP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						convertIdSerializer = NZD.YT("ConvertIdResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						convertIdSerializer.ZT(writer, (XFP) value.Z[i]);
						continue;
					// First of the seven ZCP folder cases. A ZCP entry under any of these tags
					// passes the check, and only the element name passed to MXD.YT differs between
					// them.
					case ItemsChoiceType4.CopyFolderResponseMessage:
						if (!(value.Z[i] is ZCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						folderInfoSerializer = MXD.YT("CopyFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						folderInfoSerializer.ZT(writer, (ZCP) value.Z[i]);
						continue;
					case ItemsChoiceType4.CopyItemResponseMessage:
						if (!(value.Z[i] is NHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						itemInfoSerializer = IXD.YT("CopyItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						itemInfoSerializer.ZT(writer, (NHP) value.Z[i]);
						continue;
					// CreateAttachment and GetAttachment accept the same QHP type, so the tag in D
					// alone decides which of the two element names is written.
					case ItemsChoiceType4.CreateAttachmentResponseMessage:
						if (!(value.Z[i] is QHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						attachmentInfoSerializer = CXD.YT("CreateAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						attachmentInfoSerializer.ZT(writer, (QHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.CreateFolderPathResponseMessage:
						if (!(value.Z[i] is ZCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						folderInfoSerializer = MXD.YT("CreateFolderPathResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						folderInfoSerializer.ZT(writer, (ZCP) value.Z[i]);
						continue;
					case ItemsChoiceType4.CreateFolderResponseMessage:
						if (!(value.Z[i] is ZCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						folderInfoSerializer = MXD.YT("CreateFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						folderInfoSerializer.ZT(writer, (ZCP) value.Z[i]);
						continue;
					case ItemsChoiceType4.CreateItemResponseMessage:
						if (!(value.Z[i] is NHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						itemInfoSerializer = IXD.YT("CreateItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						itemInfoSerializer.ZT(writer, (NHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.CreateManagedFolderResponseMessage:
						if (!(value.Z[i] is ZCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						folderInfoSerializer = MXD.YT("CreateManagedFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						folderInfoSerializer.ZT(writer, (ZCP) value.Z[i]);
						continue;
					// Unlike GetUserConfiguration, which requires GXP and uses DZD, this tag is
					// written through DMY after only a null check.
					case ItemsChoiceType4.CreateUserConfigurationResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("CreateUserConfigurationResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					// DeleteAttachment requires EHP, not QHP, so an attachment entry from the
					// Create or Get cases fails here.
					case ItemsChoiceType4.DeleteAttachmentResponseMessage:
						if (!(value.Z[i] is EHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						deleteAttachmentSerializer = HXD.YT("DeleteAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						deleteAttachmentSerializer.ZT(writer, (EHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.DeleteFolderResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("DeleteFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.DeleteItemResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("DeleteItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.DeleteUserConfigurationResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("DeleteUserConfigurationResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.EmptyFolderResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("EmptyFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					// ExpandDL entries must be CKP, and the child is written by RDD.
					case ItemsChoiceType4.ExpandDLResponseMessage:
						if (!(value.Z[i] is CKP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						expandDLSerializer = RDD.YT("ExpandDLResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						expandDLSerializer.ZT(writer, (CKP) value.Z[i]);
						continue;
					case ItemsChoiceType4.ExportItemsResponseMessage:
						if (!(value.Z[i] is YCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						exportItemsSerializer = AXD.YT("ExportItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						exportItemsSerializer.ZT(writer, (YCP) value.Z[i]);
						continue;
					// FindFolder takes OHP through BXD, while FindItem below takes JHP through
					// VPD. Neither reuses the folder or item serializers.
					case ItemsChoiceType4.FindFolderResponseMessage:
						if (!(value.Z[i] is OHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						findFolderSerializer = BXD.YT("FindFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						findFolderSerializer.ZT(writer, (OHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.FindItemResponseMessage:
						if (!(value.Z[i] is JHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						findItemSerializer = VPD.YT("FindItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						findItemSerializer.ZT(writer, (JHP) value.Z[i]);
						continue;
					// FindMailboxStatisticsByKeywords requires QDP, and COY writes the child.
					case ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage:
						if (!(value.Z[i] is QDP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						mailboxStatisticsSerializer = COY.YT("FindMailboxStatisticsByKeywordsResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						mailboxStatisticsSerializer.ZT(writer, (QDP) value.Z[i]);
						continue;
					case ItemsChoiceType4.FindPeopleResponseMessage:
						if (!(value.Z[i] is THP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						findPeopleSerializer = FXD.YT("FindPeopleResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						findPeopleSerializer.ZT(writer, (THP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetAppManifestsResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("GetAppManifestsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.GetAttachmentResponseMessage:
						if (!(value.Z[i] is QHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						attachmentInfoSerializer = CXD.YT("GetAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						attachmentInfoSerializer.ZT(writer, (QHP) value.Z[i]);
						continue;
					// GetClientAccessToken requires XHP, and NPD serves only this tag.
					case ItemsChoiceType4.GetClientAccessTokenResponseMessage:
						if (!(value.Z[i] is XHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						clientAccessTokenSerializer = NPD.YT("GetClientAccessTokenResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						clientAccessTokenSerializer.ZT(writer, (XHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetClientExtensionResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("GetClientExtensionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					// GetConversationItems requires NSD, and IQY writes the child.
					case ItemsChoiceType4.GetConversationItemsResponseMessage:
						if (!(value.Z[i] is NSD)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						conversationItemsSerializer = IQY.YT("GetConversationItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						conversationItemsSerializer.ZT(writer, (NSD) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage:
						if (!(value.Z[i] is FDP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						discoverySearchConfigurationSerializer = USY.YT("GetDiscoverySearchConfigurationResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						discoverySearchConfigurationSerializer.ZT(writer, (FDP) value.Z[i]);
						continue;
					// GetEncryptionConfiguration and SetEncryptionConfiguration both go through
					// DMY with only a null check.
					case ItemsChoiceType4.GetEncryptionConfigurationResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("GetEncryptionConfigurationResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.GetEventsResponseMessage:
						if (!(value.Z[i] is FKP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						getEventsSerializer = UDD.YT("GetEventsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						getEventsSerializer.ZT(writer, (FKP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetFolderResponseMessage:
						if (!(value.Z[i] is ZCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						folderInfoSerializer = MXD.YT("GetFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						folderInfoSerializer.ZT(writer, (ZCP) value.Z[i]);
						continue;
					// The hold tags use different types: GetHoldOnMailboxes requires XDP through
					// NSY, while SetHoldOnMailboxes requires YDP through ASY.
					case ItemsChoiceType4.GetHoldOnMailboxesResponseMessage:
						if (!(value.Z[i] is XDP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						getHoldOnMailboxesSerializer = NSY.YT("GetHoldOnMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						getHoldOnMailboxesSerializer.ZT(writer, (XDP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetItemResponseMessage:
						if (!(value.Z[i] is NHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						itemInfoSerializer = IXD.YT("GetItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						itemInfoSerializer.ZT(writer, (NHP) value.Z[i]);
						continue;
					// The two non-indexable tags differ: details require UYP through WSY, and
					// statistics require RYP through TSY.
					case ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage:
						if (!(value.Z[i] is UYP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						nonIndexableItemDetailsSerializer = WSY.YT("GetNonIndexableItemDetailsResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						nonIndexableItemDetailsSerializer.ZT(writer, (UYP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage:
						if (!(value.Z[i] is RYP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						nonIndexableItemStatisticsSerializer = TSY.YT("GetNonIndexableItemStatisticsResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						nonIndexableItemStatisticsSerializer.ZT(writer, (RYP) value.Z[i]);
						continue;
					// This element name has no Message suffix, and the same is true for
					// GetReminders, GetRoomLists, GetRooms and PerformReminderAction. Each name is
					// written exactly as spelled in its case.
					case ItemsChoiceType4.GetPasswordExpirationDateResponse:
						if (!(value.Z[i] is ZHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						passwordExpirationSerializer = MPD.YT("GetPasswordExpirationDateResponse", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						passwordExpirationSerializer.ZT(writer, (ZHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetPersonaResponseMessage:
						if (!(value.Z[i] is BHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						personaSerializer = XXD.YT("GetPersonaResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						personaSerializer.ZT(writer, (BHP) value.Z[i]);
						continue;
					// GetReminders requires XXP, and NRY writes the child under the name without
					// the Message suffix.
					case ItemsChoiceType4.GetRemindersResponse:
						if (!(value.Z[i] is XXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						remindersSerializer = NRY.YT("GetRemindersResponse", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						remindersSerializer.ZT(writer, (XXP) value.Z[i]);
						continue;
					// GetRoomLists requires CXP through RRY, while GetRooms below requires JXP
					// through VRY.
					case ItemsChoiceType4.GetRoomListsResponse:
						if (!(value.Z[i] is CXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						roomListsSerializer = RRY.YT("GetRoomListsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						roomListsSerializer.ZT(writer, (CXP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetRoomsResponse:
						if (!(value.Z[i] is JXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						roomsSerializer = VRY.YT("GetRoomsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						roomsSerializer.ZT(writer, (JXP) value.Z[i]);
						continue;
					// GetSearchableMailboxes requires EDP, while SearchMailboxes further down
					// requires HDP. The two serializers are separate.
					case ItemsChoiceType4.GetSearchableMailboxesResponseMessage:
						if (!(value.Z[i] is EDP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						searchableMailboxesSerializer = HOY.YT("GetSearchableMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						searchableMailboxesSerializer.ZT(writer, (EDP) value.Z[i]);
						continue;
					// GetServerTimeZones requires KKP, and SDD writes the child.
					case ItemsChoiceType4.GetServerTimeZonesResponseMessage:
						if (!(value.Z[i] is KKP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						serverTimeZonesSerializer = SDD.YT("GetServerTimeZonesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						serverTimeZonesSerializer.ZT(writer, (KKP) value.Z[i]);
						continue;
					// The sharing tags use three different types: GetSharingFolder takes MXP,
					// GetSharingMetadata takes EXP, and RefreshSharingFolder takes AXP.
					case ItemsChoiceType4.GetSharingFolderResponseMessage:
						if (!(value.Z[i] is MXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						sharingFolderSerializer = JZD.YT("GetSharingFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						sharingFolderSerializer.ZT(writer, (MXP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetSharingMetadataResponseMessage:
						if (!(value.Z[i] is EXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						sharingMetadataSerializer = HZD.YT("GetSharingMetadataResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						sharingMetadataSerializer.ZT(writer, (EXP) value.Z[i]);
						continue;
					// GetStreamingEvents requires XKP through NDD, while GetEvents above requires
					// FKP through UDD.
					case ItemsChoiceType4.GetStreamingEventsResponseMessage:
						if (!(value.Z[i] is XKP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						streamingEventsSerializer = NDD.YT("GetStreamingEventsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						streamingEventsSerializer.ZT(writer, (XKP) value.Z[i]);
						continue;
					case ItemsChoiceType4.GetUserConfigurationResponseMessage:
						if (!(value.Z[i] is GXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						userConfigurationSerializer = DZD.YT("GetUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						userConfigurationSerializer.ZT(writer, (GXP) value.Z[i]);
						continue;
					// GetUserPhoto requires EUD, and HAY writes the child.
					case ItemsChoiceType4.GetUserPhotoResponseMessage:
						if (!(value.Z[i] is EUD)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						userPhotoSerializer = HAY.YT("GetUserPhotoResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						userPhotoSerializer.ZT(writer, (EUD) value.Z[i]);
						continue;
					// GetUserRetentionPolicyTags requires QUD, and CAY writes the child.
					case ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage:
						if (!(value.Z[i] is QUD)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						retentionPolicyTagsSerializer = CAY.YT("GetUserRetentionPolicyTagsResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						retentionPolicyTagsSerializer.ZT(writer, (QUD) value.Z[i]);
						continue;
					// MarkAllItemsAsRead only needs a non-null entry, while MarkAsJunk below
					// requires LSD.
					case ItemsChoiceType4.MarkAllItemsAsReadResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("MarkAllItemsAsReadResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.MarkAsJunkResponseMessage:
						if (!(value.Z[i] is LSD)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						markAsJunkSerializer = PQY.YT("MarkAsJunkResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						markAsJunkSerializer.ZT(writer, (LSD) value.Z[i]);
						continue;
					case ItemsChoiceType4.MoveFolderResponseMessage:
						if (!(value.Z[i] is ZCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						folderInfoSerializer = MXD.YT("MoveFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						folderInfoSerializer.ZT(writer, (ZCP) value.Z[i]);
						continue;
					case ItemsChoiceType4.MoveItemResponseMessage:
						if (!(value.Z[i] is NHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						itemInfoSerializer = IXD.YT("MoveItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						itemInfoSerializer.ZT(writer, (NHP) value.Z[i]);
						continue;
					// PerformReminderAction requires PXP, and its element name also lacks the
					// Message suffix.
					case ItemsChoiceType4.PerformReminderActionResponse:
						if (!(value.Z[i] is PXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						reminderActionSerializer = QRY.YT("PerformReminderActionResponse", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						reminderActionSerializer.ZT(writer, (PXP) value.Z[i]);
						continue;
					case ItemsChoiceType4.RefreshSharingFolderResponseMessage:
						if (!(value.Z[i] is AXP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						refreshSharingFolderSerializer = KZD.YT("RefreshSharingFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						refreshSharingFolderSerializer.ZT(writer, (AXP) value.Z[i]);
						continue;
					// ResolveNames requires YHP, and APD writes the child.
					case ItemsChoiceType4.ResolveNamesResponseMessage:
						if (!(value.Z[i] is YHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						resolveNamesSerializer = APD.YT("ResolveNamesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						resolveNamesSerializer.ZT(writer, (YHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.SearchMailboxesResponseMessage:
						if (!(value.Z[i] is HDP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						searchMailboxesSerializer = OSY.YT("SearchMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						searchMailboxesSerializer.ZT(writer, (HDP) value.Z[i]);
						continue;
					// SendItem is another DMY tag, so any non-null entry is accepted.
					case ItemsChoiceType4.SendItemResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("SendItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					// SendNotification requires OJP, and BDD writes the child.
					case ItemsChoiceType4.SendNotificationResponseMessage:
						if (!(value.Z[i] is OJP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						sendNotificationSerializer = BDD.YT("SendNotificationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						sendNotificationSerializer.ZT(writer, (OJP) value.Z[i]);
						continue;
					case ItemsChoiceType4.SetClientExtensionResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("SetClientExtensionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.SetEncryptionConfigurationResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("SetEncryptionConfigurationResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.SetHoldOnMailboxesResponseMessage:
						if (!(value.Z[i] is YDP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						setHoldOnMailboxesSerializer = ASY.YT("SetHoldOnMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						setHoldOnMailboxesSerializer.ZT(writer, (YDP) value.Z[i]);
						continue;
					// Subscribe requires JKP through VDD, while Unsubscribe further down only
					// needs a non-null entry through DMY.
					case ItemsChoiceType4.SubscribeResponseMessage:
						if (!(value.Z[i] is JKP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						subscribeSerializer = VDD.YT("SubscribeResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						subscribeSerializer.ZT(writer, (JKP) value.Z[i]);
						continue;
					// The sync tags use separate types: SyncFolderHierarchy requires BFP through
					// XYD, and SyncFolderItems requires CFP through RZD.
					case ItemsChoiceType4.SyncFolderHierarchyResponseMessage:
						if (!(value.Z[i] is BFP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						syncFolderHierarchySerializer = XYD.YT("SyncFolderHierarchyResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						syncFolderHierarchySerializer.ZT(writer, (BFP) value.Z[i]);
						continue;
					case ItemsChoiceType4.SyncFolderItemsResponseMessage:
						if (!(value.Z[i] is CFP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						syncFolderItemsSerializer = RZD.YT("SyncFolderItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						syncFolderItemsSerializer.ZT(writer, (CFP) value.Z[i]);
						continue;
					case ItemsChoiceType4.UnsubscribeResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("UnsubscribeResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.UpdateFolderResponseMessage:
						if (!(value.Z[i] is ZCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						folderInfoSerializer = MXD.YT("UpdateFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						folderInfoSerializer.ZT(writer, (ZCP) value.Z[i]);
						continue;
					// UpdateItemInRecoverableItems requires UHP through WXD, while UpdateItem
					// below requires SHP through LXD. An SHP entry fails here.
					case ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage:
						if (!(value.Z[i] is UHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						updateItemInRecoverableItemsSerializer = WXD.YT("UpdateItemInRecoverableItemsResponseMessage"
							, "http://schemas.microsoft.com/exchange/services/2006/messages");
						updateItemInRecoverableItemsSerializer.ZT(writer, (UHP) value.Z[i]);
						continue;
					case ItemsChoiceType4.UpdateItemResponseMessage:
						if (!(value.Z[i] is SHP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						updateItemSerializer = LXD.YT("UpdateItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						updateItemSerializer.ZT(writer, (SHP) value.Z[i]);
						continue;
					// UpdateMailboxAssociation and UpdateUserConfiguration are the last two DMY
					// tags and only reject null.
					case ItemsChoiceType4.UpdateMailboxAssociationResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("UpdateMailboxAssociationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					case ItemsChoiceType4.UpdateUserConfigurationResponseMessage:
						if (value.Z[i] == null) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						responseMessageSerializer = DMY.YT("UpdateUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						responseMessageSerializer.ZT(writer, value.Z[i]);
						continue;
					// Last case. UploadItems requires DCP and is written by EXD.
					case ItemsChoiceType4.UploadItemsResponseMessage:
						if (!(value.Z[i] is DCP)) {
							throw new System.InvalidOperationException("Element name does not match its type.");
						}
						uploadItemsSerializer = EXD.YT("UploadItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages"
							);
						uploadItemsSerializer.ZT(writer, (DCP) value.Z[i]);
						// Since the loop body has nothing after the switch, this continue and
						// falling out of the switch for an unlisted tag both lead to the next
						// index.
						continue;
					}
				}
			}
			// ElementName is read again here instead of reusing the result of the first check.
			// Start and end stay paired as long as it does not change while the child serializers
			// run.
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
