/*
 * Writes a response object tree as XML elements in the Exchange messages namespace, one nested
 * serializer per level. SNE writes its own optional wrapper element and passes the whole object to
 * a BNE that it fetched once with a null local name. BNE writes its optional wrapper and then, if
 * its D is set, has MNE write D under "ResponseMessages". MNE walks the parallel arrays D and J in
 * order, lets each J entry choose a per-message serializer and the element name, and checks the
 * runtime type of the matching D entry before writing it. Each class gets its instances through a
 * static YB that looks one up under the key ns + "/" + localName and creates and registers a new
 * one when the lookup returns null.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;

	#region ResponseMessagesType

	/// <summary>
	/// Serializer for the ResponseMessages list. It holds no state between calls that affects
	/// output: every case fetches its serializer again, by element name, just before using it.
	/// </summary>
	internal class MNE : UTE<XZT>
	{
		/// <summary>
		/// Shared by every case that accepts any non-null entry with no type check, such as
		/// DeleteItem, SendItem and Unsubscribe. Each case reassigns it, so it only ever holds the
		/// serializer fetched for the most recent such entry.
		/// </summary>
		private EWE responseMessageSerializer;
		private JPE findPeopleSerializer;
		private BQE nonIndexableItemStatisticsSerializer;
		private RRE passwordExpirationDateSerializer;
		private IFE remindersSerializer;
		private KME roomListsSerializer;
		/// <summary>
		/// Shared by the ArchiveItem, CopyItem, CreateItem, GetItem and MoveItem cases. All of them
		/// require an RUT entry and differ only in the element name passed to QPE.YB.
		/// </summary>
		private QPE itemInfoSerializer;
		private IME convertIdSerializer;
		/// <summary>
		/// Shared by the CopyFolder, CreateFolderPath, CreateFolder, CreateManagedFolder,
		/// GetFolder, MoveFolder and UpdateFolder cases. All of them require a ZUT entry.
		/// </summary>
		private RPE folderInfoSerializer;
		/// <summary>
		/// Shared by the CreateAttachment and GetAttachment cases. Both require an SUT entry.
		/// DeleteAttachment uses a separate serializer and needs BUT instead.
		/// </summary>
		private CPE attachmentInfoSerializer;
		private GPE deleteAttachmentSerializer;
		private KRE expandDLSerializer;
		private PPE exportItemsSerializer;
		private BPE findFolderSerializer;
		private ZRE findItemSerializer;
		private CHE mailboxStatisticsSerializer;
		private IRE clientAccessTokenSerializer;
		private CYE conversationItemsSerializer;
		private IQE discoverySearchConfigurationSerializer;
		private USE eventsSerializer;
		private XQE getHoldOnMailboxesSerializer;
		private QQE nonIndexableItemDetailsSerializer;
		private DPE personaSerializer;
		private ZFE roomsSerializer;
		private GHE searchableMailboxesSerializer;
		private ASE serverTimeZonesSerializer;
		private YME sharingFolderSerializer;
		private GME sharingMetadataSerializer;
		private ISE streamingEventsSerializer;
		private TME userConfigurationSerializer;
		private LDE userPhotoSerializer;
		private GDE retentionPolicyTagsSerializer;
		private TYE markAsJunkSerializer;
		private XFE reminderActionSerializer;
		private LME refreshSharingFolderSerializer;
		private PRE resolveNamesSerializer;
		private AQE searchMailboxesSerializer;
		private BSE sendNotificationSerializer;
		private RQE setHoldOnMailboxesSerializer;
		private ZSE subscribeSerializer;
		private DBE syncFolderHierarchySerializer;
		private KBE syncFolderItemsSerializer;
		private HPE recoverableItemsSerializer;
		private MPE updateItemSerializer;
		private NPE uploadItemsSerializer;

		/// <summary>
		/// localName and ns go straight to UTE. JB reads them back only through base.ElementName
		/// and base.XmlNamespace.
		/// </summary>
		public MNE(String localName, String ns) : base(localName, ns)
		{
		}

		public static MNE YB(String localName, String ns)
		{
			MNE ns2 = HO.Q<MNE>(ns + "/" + localName);
			if (ns2 == null)
			{
				ns2 = new MNE(localName, ns);
				HO.M(ns2);
			}
			return ns2;
		}

		/// <summary>
		/// Writes an optional wrapper element. Inside it, each entry of obj.D is written in array
		/// order, and the tag at the same index in obj.J picks both the serializer and the element
		/// name. The only exceptions thrown here come from the length check, the per-case type
		/// checks, or whatever the called serializers throw.
		/// </summary>
		public override void JB(XmlWriter writer, XZT obj)
		{
			if (base.ElementName != null)
			{
				// In XmlWriter.WriteStartElement(prefix, localName, ns), the first argument is the
				// prefix, so OTE.KV's result for the namespace becomes the element's prefix.
				writer.WriteStartElement(OTE.KV(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			// A null D writes nothing between the start and end tags, so a named serializer emits
			// an empty wrapper element. An empty array gives the same output after the length
			// check passes.
			if (obj.D != null)
			{
				// D and J are parallel arrays, so J must be non-null whenever D is. When the
				// lengths differ, the exception comes after the start element has already been
				// written. The writer is left with an open element and no content.
				if (obj.D.Length != obj.J.Length)
				{
					throw new InvalidOperationException("Element and its metadata element have different lengths.");
				}
				// Output order follows the array order. For example, D = [a, b] with J =
				// [CreateItemResponseMessage, DeleteItemResponseMessage] requires a to be an RUT
				// and passes it to QPE's serializer for "CreateItemResponseMessage". It then
				// requires b only to be non-null and passes it to EWE's serializer for
				// "DeleteItemResponseMessage".
				for (int i = 0; i < obj.D.Length; i++)
				{
					// There is no default branch. An entry whose tag matches none of the cases
					// below is skipped without output or error.
					switch (obj.J[i])
					{
					// The plain cases only reject null and pass the entry on without a cast. A
					// null entry produces the same "does not match its type" message that the
					// typed cases use for a type mismatch.
					case ItemsChoiceType4.ApplyConversationActionResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						// The serializer is fetched by element name on every iteration, inside the
						// loop. The field keeps only the last one fetched.
						this.responseMessageSerializer = EWE.YB("ApplyConversationActionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.ArchiveItemResponseMessage:
						// An is test is false for null, so this check rejects null entries as well
						// as entries of the wrong type. The cast on the following lines cannot
						// fail once it passes.
						if (!(obj.D[i] is RUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						// The element name handed to YB is the literal tag name, so the written
						// element name depends on this string and not on the enum value. Changing
						// one without the other would write a different name than the tag claims.
						this.itemInfoSerializer = QPE.YB("ArchiveItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.itemInfoSerializer.JB(writer, (RUT)obj.D[i]);
						break;

					case ItemsChoiceType4.ConvertIdResponseMessage:
						if (!(obj.D[i] is VNT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.convertIdSerializer = IME.YB("ConvertIdResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.convertIdSerializer.JB(writer, (VNT)obj.D[i]);
						break;

					case ItemsChoiceType4.CopyFolderResponseMessage:
						if (!(obj.D[i] is ZUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.folderInfoSerializer = RPE.YB("CopyFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.folderInfoSerializer.JB(writer, (ZUT)obj.D[i]);
						break;

					case ItemsChoiceType4.CopyItemResponseMessage:
						if (!(obj.D[i] is RUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.itemInfoSerializer = QPE.YB("CopyItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.itemInfoSerializer.JB(writer, (RUT)obj.D[i]);
						break;

					case ItemsChoiceType4.CreateAttachmentResponseMessage:
						if (!(obj.D[i] is SUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.attachmentInfoSerializer = CPE.YB("CreateAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.attachmentInfoSerializer.JB(writer, (SUT)obj.D[i]);
						break;

					case ItemsChoiceType4.CreateFolderPathResponseMessage:
						if (!(obj.D[i] is ZUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.folderInfoSerializer = RPE.YB("CreateFolderPathResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.folderInfoSerializer.JB(writer, (ZUT)obj.D[i]);
						break;

					case ItemsChoiceType4.CreateFolderResponseMessage:
						if (!(obj.D[i] is ZUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.folderInfoSerializer = RPE.YB("CreateFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.folderInfoSerializer.JB(writer, (ZUT)obj.D[i]);
						break;

					case ItemsChoiceType4.CreateItemResponseMessage:
						if (!(obj.D[i] is RUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.itemInfoSerializer = QPE.YB("CreateItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.itemInfoSerializer.JB(writer, (RUT)obj.D[i]);
						break;

					case ItemsChoiceType4.CreateManagedFolderResponseMessage:
						if (!(obj.D[i] is ZUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.folderInfoSerializer = RPE.YB("CreateManagedFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.folderInfoSerializer.JB(writer, (ZUT)obj.D[i]);
						break;

					// CreateUserConfiguration takes any non-null entry through EWE.
					// GetUserConfiguration, further down, requires a GPT and uses TME.
					case ItemsChoiceType4.CreateUserConfigurationResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("CreateUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					// DeleteAttachment needs a BUT, not the SUT used by CreateAttachment and
					// GetAttachment. Entries for the three attachment tags are therefore not
					// interchangeable.
					case ItemsChoiceType4.DeleteAttachmentResponseMessage:
						if (!(obj.D[i] is BUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.deleteAttachmentSerializer = GPE.YB("DeleteAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.deleteAttachmentSerializer.JB(writer, (BUT)obj.D[i]);
						break;

					case ItemsChoiceType4.DeleteFolderResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("DeleteFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.DeleteItemResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("DeleteItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.DeleteUserConfigurationResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("DeleteUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.EmptyFolderResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("EmptyFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					// ExpandDL requires a JIT entry and has a serializer of its own, KRE, that no
					// other case uses.
					case ItemsChoiceType4.ExpandDLResponseMessage:
						if (!(obj.D[i] is JIT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.expandDLSerializer = KRE.YB("ExpandDLResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.expandDLSerializer.JB(writer, (JIT)obj.D[i]);
						break;

					case ItemsChoiceType4.ExportItemsResponseMessage:
						if (!(obj.D[i] is AUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.exportItemsSerializer = PPE.YB("ExportItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.exportItemsSerializer.JB(writer, (AUT)obj.D[i]);
						break;

					case ItemsChoiceType4.FindFolderResponseMessage:
						if (!(obj.D[i] is IUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.findFolderSerializer = BPE.YB("FindFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.findFolderSerializer.JB(writer, (IUT)obj.D[i]);
						break;

					// FindItem (TUT, ZRE) and FindFolder (IUT, BPE) each use separate types and
					// serializers, unlike the shared item and folder cases.
					case ItemsChoiceType4.FindItemResponseMessage:
						if (!(obj.D[i] is TUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.findItemSerializer = ZRE.YB("FindItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.findItemSerializer.JB(writer, (TUT)obj.D[i]);
						break;

					case ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage:
						if (!(obj.D[i] is SST))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.mailboxStatisticsSerializer = CHE.YB("FindMailboxStatisticsByKeywordsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.mailboxStatisticsSerializer.JB(writer, (SST)obj.D[i]);
						break;

					case ItemsChoiceType4.FindPeopleResponseMessage:
						if (!(obj.D[i] is HUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.findPeopleSerializer = JPE.YB("FindPeopleResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.findPeopleSerializer.JB(writer, (HUT)obj.D[i]);
						break;

					// GetAppManifests, GetClientExtension and GetEncryptionConfiguration all take
					// the untyped path through EWE. Only non-null is checked before the entry is
					// written.
					case ItemsChoiceType4.GetAppManifestsResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("GetAppManifestsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.GetAttachmentResponseMessage:
						if (!(obj.D[i] is SUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.attachmentInfoSerializer = CPE.YB("GetAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.attachmentInfoSerializer.JB(writer, (SUT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetClientAccessTokenResponseMessage:
						if (!(obj.D[i] is VUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.clientAccessTokenSerializer = IRE.YB("GetClientAccessTokenResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.clientAccessTokenSerializer.JB(writer, (VUT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetClientExtensionResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("GetClientExtensionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.GetConversationItemsResponseMessage:
						if (!(obj.D[i] is RQT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.conversationItemsSerializer = CYE.YB("GetConversationItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.conversationItemsSerializer.JB(writer, (RQT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage:
						if (!(obj.D[i] is EST))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.discoverySearchConfigurationSerializer = IQE.YB("GetDiscoverySearchConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.discoverySearchConfigurationSerializer.JB(writer, (EST)obj.D[i]);
						break;

					case ItemsChoiceType4.GetEncryptionConfigurationResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("GetEncryptionConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.GetEventsResponseMessage:
						if (!(obj.D[i] is EIT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.eventsSerializer = USE.YB("GetEventsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.eventsSerializer.JB(writer, (EIT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetFolderResponseMessage:
						if (!(obj.D[i] is ZUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.folderInfoSerializer = RPE.YB("GetFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.folderInfoSerializer.JB(writer, (ZUT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetHoldOnMailboxesResponseMessage:
						if (!(obj.D[i] is VST))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.getHoldOnMailboxesSerializer = XQE.YB("GetHoldOnMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.getHoldOnMailboxesSerializer.JB(writer, (VST)obj.D[i]);
						break;

					case ItemsChoiceType4.GetItemResponseMessage:
						if (!(obj.D[i] is RUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.itemInfoSerializer = QPE.YB("GetItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.itemInfoSerializer.JB(writer, (RUT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage:
						if (!(obj.D[i] is PBT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.nonIndexableItemDetailsSerializer = QQE.YB("GetNonIndexableItemDetailsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.nonIndexableItemDetailsSerializer.JB(writer, (PBT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage:
						if (!(obj.D[i] is UBT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.nonIndexableItemStatisticsSerializer = BQE.YB("GetNonIndexableItemStatisticsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.nonIndexableItemStatisticsSerializer.JB(writer, (UBT)obj.D[i]);
						break;

					// This tag and its element name have no "Message" suffix, and the string
					// matches the enum member exactly. GetReminders, GetRoomLists, GetRooms and
					// PerformReminderAction follow the same pattern.
					case ItemsChoiceType4.GetPasswordExpirationDateResponse:
						if (!(obj.D[i] is ZIT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.passwordExpirationDateSerializer = RRE.YB("GetPasswordExpirationDateResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.passwordExpirationDateSerializer.JB(writer, (ZIT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetPersonaResponseMessage:
						if (!(obj.D[i] is QUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.personaSerializer = DPE.YB("GetPersonaResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.personaSerializer.JB(writer, (QUT)obj.D[i]);
						break;

					// The reminders case requires a VPT. PerformReminderAction further down
					// requires a KPT and uses XFE, so the two reminder tags do not share a payload
					// type.
					case ItemsChoiceType4.GetRemindersResponse:
						if (!(obj.D[i] is VPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.remindersSerializer = IFE.YB("GetRemindersResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.remindersSerializer.JB(writer, (VPT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetRoomListsResponse:
						if (!(obj.D[i] is JPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.roomListsSerializer = KME.YB("GetRoomListsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.roomListsSerializer.JB(writer, (JPT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetRoomsResponse:
						if (!(obj.D[i] is TPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.roomsSerializer = ZFE.YB("GetRoomsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.roomsSerializer.JB(writer, (TPT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetSearchableMailboxesResponseMessage:
						if (!(obj.D[i] is BST))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.searchableMailboxesSerializer = GHE.YB("GetSearchableMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.searchableMailboxesSerializer.JB(writer, (BST)obj.D[i]);
						break;

					case ItemsChoiceType4.GetServerTimeZonesResponseMessage:
						if (!(obj.D[i] is WIT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.serverTimeZonesSerializer = ASE.YB("GetServerTimeZonesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.serverTimeZonesSerializer.JB(writer, (WIT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetSharingFolderResponseMessage:
						if (!(obj.D[i] is FPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.sharingFolderSerializer = YME.YB("GetSharingFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.sharingFolderSerializer.JB(writer, (FPT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetSharingMetadataResponseMessage:
						if (!(obj.D[i] is BPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.sharingMetadataSerializer = GME.YB("GetSharingMetadataResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.sharingMetadataSerializer.JB(writer, (BPT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetStreamingEventsResponseMessage:
						if (!(obj.D[i] is VIT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.streamingEventsSerializer = ISE.YB("GetStreamingEventsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.streamingEventsSerializer.JB(writer, (VIT)obj.D[i]);
						break;

					// Unlike the create, delete and update user-configuration cases, this one
					// requires a GPT entry and a dedicated serializer.
					case ItemsChoiceType4.GetUserConfigurationResponseMessage:
						if (!(obj.D[i] is GPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.userConfigurationSerializer = TME.YB("GetUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.userConfigurationSerializer.JB(writer, (GPT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetUserPhotoResponseMessage:
						if (!(obj.D[i] is BGT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.userPhotoSerializer = LDE.YB("GetUserPhotoResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.userPhotoSerializer.JB(writer, (BGT)obj.D[i]);
						break;

					case ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage:
						if (!(obj.D[i] is SGT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.retentionPolicyTagsSerializer = GDE.YB("GetUserRetentionPolicyTagsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.retentionPolicyTagsSerializer.JB(writer, (SGT)obj.D[i]);
						break;

					case ItemsChoiceType4.MarkAllItemsAsReadResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("MarkAllItemsAsReadResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.MarkAsJunkResponseMessage:
						if (!(obj.D[i] is CQT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.markAsJunkSerializer = TYE.YB("MarkAsJunkResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.markAsJunkSerializer.JB(writer, (CQT)obj.D[i]);
						break;

					// MoveFolder uses the same RPE serializer and ZUT check as the other folder
					// cases. Only the name "MoveFolderResponseMessage" differs.
					case ItemsChoiceType4.MoveFolderResponseMessage:
						if (!(obj.D[i] is ZUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.folderInfoSerializer = RPE.YB("MoveFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.folderInfoSerializer.JB(writer, (ZUT)obj.D[i]);
						break;

					case ItemsChoiceType4.MoveItemResponseMessage:
						if (!(obj.D[i] is RUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.itemInfoSerializer = QPE.YB("MoveItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.itemInfoSerializer.JB(writer, (RUT)obj.D[i]);
						break;

					case ItemsChoiceType4.PerformReminderActionResponse:
						if (!(obj.D[i] is KPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.reminderActionSerializer = XFE.YB("PerformReminderActionResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.reminderActionSerializer.JB(writer, (KPT)obj.D[i]);
						break;

					case ItemsChoiceType4.RefreshSharingFolderResponseMessage:
						if (!(obj.D[i] is MPT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.refreshSharingFolderSerializer = LME.YB("RefreshSharingFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.refreshSharingFolderSerializer.JB(writer, (MPT)obj.D[i]);
						break;

					case ItemsChoiceType4.ResolveNamesResponseMessage:
						if (!(obj.D[i] is AIT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.resolveNamesSerializer = PRE.YB("ResolveNamesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.resolveNamesSerializer.JB(writer, (AIT)obj.D[i]);
						break;

					case ItemsChoiceType4.SearchMailboxesResponseMessage:
						if (!(obj.D[i] is DST))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.searchMailboxesSerializer = AQE.YB("SearchMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.searchMailboxesSerializer.JB(writer, (DST)obj.D[i]);
						break;

					// SendItem goes through EWE with only a null check. The other item operations
					// above require RUT.
					case ItemsChoiceType4.SendItemResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("SendItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.SendNotificationResponseMessage:
						if (!(obj.D[i] is IXT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.sendNotificationSerializer = BSE.YB("SendNotificationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.sendNotificationSerializer.JB(writer, (IXT)obj.D[i]);
						break;

					case ItemsChoiceType4.SetClientExtensionResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("SetClientExtensionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.SetEncryptionConfigurationResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("SetEncryptionConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.SetHoldOnMailboxesResponseMessage:
						if (!(obj.D[i] is ABT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.setHoldOnMailboxesSerializer = RQE.YB("SetHoldOnMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.setHoldOnMailboxesSerializer.JB(writer, (ABT)obj.D[i]);
						break;

					// Subscribe requires a TIT and uses ZSE. Unsubscribe, further down, accepts
					// any non-null entry through EWE.
					case ItemsChoiceType4.SubscribeResponseMessage:
						if (!(obj.D[i] is TIT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.subscribeSerializer = ZSE.YB("SubscribeResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.subscribeSerializer.JB(writer, (TIT)obj.D[i]);
						break;

					case ItemsChoiceType4.SyncFolderHierarchyResponseMessage:
						if (!(obj.D[i] is QNT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.syncFolderHierarchySerializer = DBE.YB("SyncFolderHierarchyResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.syncFolderHierarchySerializer.JB(writer, (QNT)obj.D[i]);
						break;

					case ItemsChoiceType4.SyncFolderItemsResponseMessage:
						if (!(obj.D[i] is JNT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.syncFolderItemsSerializer = KBE.YB("SyncFolderItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.syncFolderItemsSerializer.JB(writer, (JNT)obj.D[i]);
						break;

					case ItemsChoiceType4.UnsubscribeResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("UnsubscribeResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.UpdateFolderResponseMessage:
						if (!(obj.D[i] is ZUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.folderInfoSerializer = RPE.YB("UpdateFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.folderInfoSerializer.JB(writer, (ZUT)obj.D[i]);
						break;

					// This case requires a PUT and uses HPE. It is separate from UpdateItem below,
					// which requires an XUT and uses MPE, and from the RUT cases used by the other
					// item operations.
					case ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage:
						if (!(obj.D[i] is PUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.recoverableItemsSerializer = HPE.YB("UpdateItemInRecoverableItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.recoverableItemsSerializer.JB(writer, (PUT)obj.D[i]);
						break;

					case ItemsChoiceType4.UpdateItemResponseMessage:
						if (!(obj.D[i] is XUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.updateItemSerializer = MPE.YB("UpdateItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.updateItemSerializer.JB(writer, (XUT)obj.D[i]);
						break;

					case ItemsChoiceType4.UpdateMailboxAssociationResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("UpdateMailboxAssociationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					case ItemsChoiceType4.UpdateUserConfigurationResponseMessage:
						if (obj.D[i] == null)
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.responseMessageSerializer = EWE.YB("UpdateUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.responseMessageSerializer.JB(writer, obj.D[i]);
						break;

					// This is the last case. UploadItems requires an OUT and is written by NPE
					// under "UploadItemsResponseMessage".
					case ItemsChoiceType4.UploadItemsResponseMessage:
						if (!(obj.D[i] is OUT))
						{
							throw new InvalidOperationException("Element name does not match its type.");
						}
						this.uploadItemsSerializer = NPE.YB("UploadItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						this.uploadItemsSerializer.JB(writer, (OUT)obj.D[i]);
						break;
					}
				}
			}
			// This mirrors the start-element test above. Both tests read base.ElementName, so the
			// value must not change during the call, or the start and end tags would not pair up.
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	#endregion
	#region ResponseType

	/// <summary>
	/// Serializer for a response object whose only written content is its D, placed under a fixed
	/// "ResponseMessages" element.
	/// </summary>
	internal class BNE : UTE<IZT>
	{
		/// <summary>
		/// Reassigned on each JB call that has a non-null D, and used immediately after.
		/// </summary>
		private MNE responseMessagesSerializer;

		public BNE(String localName, String ns) : base(localName, ns)
		{
		}

		/// <summary>
		/// Same lookup-or-create pattern as MNE.YB. A null localName is joined as an empty string,
		/// so BNE.YB(null, ns) uses the key ns + "/".
		/// </summary>
		public static BNE YB(string localName, String ns)
		{
			BNE ns2 = HO.Q<BNE>(ns + "/" + localName);
			if (ns2 == null)
			{
				ns2 = new BNE(localName, ns);
				HO.M(ns2);
			}
			return ns2;
		}

		/// <summary>
		/// Writes an optional wrapper and then, if present, the ResponseMessages list. Nothing else
		/// from obj is written here.
		/// </summary>
		public override void JB(XmlWriter writer, IZT obj)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			// When D is null, no ResponseMessages element is written at all, not even an empty
			// one. Only the wrapper remains, if ElementName is set.
			if (obj.D != null)
			{
				// The element name and namespace are fixed here, whatever namespace this BNE was
				// created with. MNE then writes a ResponseMessages element around D's entries only
				// if its own ElementName is non-null.
				this.responseMessagesSerializer = MNE.YB("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.responseMessagesSerializer.JB(writer, obj.D);
			}
			// This closes only the element opened by the matching test above.
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	#endregion
	#region UploadItemsResponseType

	/// <summary>
	/// Serializer for the upload-items response. It writes its own optional wrapper and delegates
	/// all content to a BNE.
	/// </summary>
	internal class SNE : UTE<UZT>
	{
		/// <summary>
		/// Set once in the constructor and reused on every JB call. BNE and MNE, by contrast, fetch
		/// their inner serializer on each call.
		/// </summary>
		private BNE responseSerializer;

		public SNE(String localName, String ns) : base(localName, ns)
		{
			this.responseSerializer = BNE.YB(null, ns);
		}

		/// <summary>
		/// Lookup-or-create under ns + "/" + localName. The constructor runs only when HO.Q returns
		/// null, so the BNE fetch in the constructor happens once per newly created SNE.
		/// </summary>
		public static SNE YB(String localName, String ns)
		{
			SNE ns2 = HO.Q<SNE>(ns + "/" + localName);
			if (ns2 == null)
			{
				ns2 = new SNE(localName, ns);
				HO.M(ns2);
			}
			return ns2;
		}

		/// <summary>
		/// Output is this serializer's optional wrapper, followed by whatever the inner BNE writes
		/// for the same object.
		/// </summary>
		public override void JB(XmlWriter writer, UZT obj)
		{
			if (base.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			// obj is passed as is to BNE.JB, which takes an IZT. This compiles only because a UZT
			// converts implicitly to IZT, so BNE writes the ResponseMessages content from obj's D.
			this.responseSerializer.JB(writer, obj);
			// This closes the wrapper opened by the matching test above. Without it, the writer
			// would be left inside this element.
			if (base.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	#endregion
}
