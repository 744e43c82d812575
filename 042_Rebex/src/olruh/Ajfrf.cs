/*
 * Parses a container element of response messages into a pmyov target. It walks the child nodes,
 * picks a child parser for each recognised response element name, and records the parsed message
 * together with an oxytj kind tag. The target's existing jepbx and xvkfp arrays are copied into
 * lists first. New entries are appended during the walk, and both arrays are written back only
 * after the loop ends. Instances come from xnsre, which reuses whatever ydzdb returns before it
 * constructs a new one; fddxj calls it for a ResponseMessages element.
 */
using System.Xml;

#pragma warning disable 0162
#pragma warning disable 1591

namespace olruh
{
	/// <summary>
	/// An element name with no matching case adds nothing, so a container holding only unknown
	/// elements leaves both arrays with just their previous contents.
	/// </summary>
	internal class ajfrf : zbjej<pmyov>
	{
		/// <summary>
		/// Every parser field is assigned in a case and used right away in that same case, so a
		/// value left over from an earlier call never affects parsing. This field's yjdez type is
		/// shared by sixteen cases, among them the delete, empty, send, unsubscribe,
		/// client-extension, encryption and user-configuration elements. Each case fetches the
		/// parser under its own element name, so the field only reflects the last of those cases
		/// that ran.
		/// </summary>
		private yjdez responseMessageParser;
		/// <summary>
		/// Apart from responseMessageParser, itemInfoParser, folderInfoParser and
		/// attachmentInfoParser, each parser field in this list is used by exactly one element
		/// case.
		/// </summary>
		private emslx findPeopleParser;
		private ycmrn nonIndexableStatisticsParser;
		private ydqct passwordExpirationParser;
		private svptg remindersParser;
		private cpgii roomListsParser;
		/// <summary>
		/// Shared by five cases: the archive, copy, create, get and move item elements.
		/// </summary>
		private qsnzi itemInfoParser;
		private klbng convertIdParser;
		/// <summary>
		/// Shared by seven cases: copy, create, create-path, create-managed, get, move and update
		/// folder elements.
		/// </summary>
		private iznry folderInfoParser;
		/// <summary>
		/// Shared by the create and get attachment cases.
		/// </summary>
		private jezad attachmentInfoParser;
		private hayyw deleteAttachmentParser;
		private jspax expandDLParser;
		private qweaa exportItemsParser;
		private albwt findFolderParser;
		private zvyyz findItemParser;
		private hsvil mailboxStatisticsParser;
		private zydxf clientAccessTokenParser;
		private dvkrn conversationItemsParser;
		private qdoao discoverySearchConfigurationParser;
		private hwhzu eventsParser;
		private yaoex holdOnMailboxesParser;
		private qcfmh nonIndexableDetailsParser;
		private ozpxm personaParser;
		private dplap roomsParser;
		private pmtsi searchableMailboxesParser;
		private ezpyo serverTimeZonesParser;
		private pxrjc sharingFolderParser;
		private lmeld sharingMetadataParser;
		private zivny streamingEventsParser;
		private izcoy userConfigurationParser;
		private wgaux userPhotoParser;
		private jkwvt retentionPolicyTagsParser;
		private cveuu markAsJunkParser;
		private cxvuy reminderActionParser;
		private muxbd refreshSharingFolderParser;
		private rpylk resolveNamesParser;
		private olbdn searchMailboxesParser;
		private llory sendNotificationParser;
		private vtlyg setHoldOnMailboxesParser;
		private kadag subscribeParser;
		private stgyi syncFolderHierarchyParser;
		private jopdd syncFolderItemsParser;
		private gxxhh updateItemInRecoverableItemsParser;
		private nqnrb updateItemParser;
		private lwofz uploadItemsParser;

		/// <summary>
		/// Asks ydzdb.hoeuw for an ajfrf under the given name and returns it. Only when that lookup
		/// yields null does it construct a new instance, pass it to ydzdb.rfvip and return that
		/// instance.
		/// </summary>
		public static ajfrf xnsre(string name)
		{
			ajfrf instance = ydzdb.hoeuw<ajfrf>(name);
			if (instance == null)
			{
				instance = new ajfrf(name);
				ydzdb.rfvip(instance);
			}
			return instance;
		}

		/// <summary>
		/// Does nothing beyond the base constructor. Each child parser is fetched inside wkzpt only
		/// when its element is met.
		/// </summary>
		public ajfrf(string name)
									: base(name)
		{
		}

		/// <summary>
		/// The target is modified only after the loop finishes. If a child parser throws, the
		/// exception leaves wkzpt before the assignments, and jepbx and xvkfp stay exactly as they
		/// were.
		/// </summary>
		public override void wkzpt(XmlReader reader, pmyov target)
		{
			// dhxbx decides whether egilg runs once before the first node is inspected. The same
			// opening step appears in every parser in these files.
			if (dhxbx(reader))
			{
				egilg(reader);
			}
			// Seeding the list from the target's existing array makes repeated calls on one target
			// accumulate instead of replace. For example, two calls that each see one message
			// leave jepbx with two entries. A null array starts an empty list.
			System.Collections.Generic.List<nnhhi> messages;
			if (target.jepbx == null)
			{
				messages = new System.Collections.Generic.List<nnhhi>();
			}
			else
			{
				// The List constructor copies the array's elements, so the array still attached to
				// the target is not altered during the walk.
				messages = new System.Collections.Generic.List<nnhhi>(target.jepbx);
			}
			// Kinds run parallel to messages: every case adds one entry to each list. Within a
			// call, the kind at index i therefore tags the message at index i, as long as the
			// seeded arrays had equal length.
			System.Collections.Generic.List<oxytj> kinds;
			if (target.xvkfp == null)
			{
				kinds = new System.Collections.Generic.List<oxytj>();
			}
			else
			{
				kinds = new System.Collections.Generic.List<oxytj>(target.xvkfp);
			}
			// A do-while loop, so the node the reader is on at entry is examined before clyfc is
			// first consulted. Walking continues while clyfc(reader) returns true.
			do
			{
				// Only element and attribute nodes are matched by name. Text, whitespace and end
				// tags go straight to the kbqdb check.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Matching uses LocalName, so neither the namespace nor the prefix is checked.
					// The comparison is exact and case-sensitive.
					switch (reader.LocalName)
					{
						// Each case follows the same four steps: fetch the parser by the element's
						// name, parse the element, call thsfv with the same name, then record the
						// kind. The string given to the factory and to thsfv must match the case
						// label.
						case "DeleteUserConfigurationResponseMessage":
							responseMessageParser = yjdez.nxjof("DeleteUserConfigurationResponseMessage");
							// ReadSubtree limits the child parser to this element and its
							// descendants, so it cannot read into sibling messages. The message is
							// added before the kind, so a throwing parser leaves neither list
							// grown for this element.
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "DeleteUserConfigurationResponseMessage");
							// Each case adds a different oxytj value, even where cases share a
							// parser type. The kind is what tells apart results such as
							// delete-item and delete-folder, which the same yjdez type parses.
							kinds.Add(oxytj.bcdas);
							break;
						case "FindPeopleResponseMessage":
							findPeopleParser = emslx.ktzul("FindPeopleResponseMessage");
							messages.Add(findPeopleParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "FindPeopleResponseMessage");
							kinds.Add(oxytj.yzhbx);
							break;
						case "GetNonIndexableItemStatisticsResponseMessage":
							nonIndexableStatisticsParser = ycmrn.gzyij("GetNonIndexableItemStatisticsResponseMessage");
							messages.Add(nonIndexableStatisticsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetNonIndexableItemStatisticsResponseMessage");
							kinds.Add(oxytj.kpmpo);
							break;
						// This label has no Message suffix, and neither do GetRemindersResponse,
						// GetRoomListsResponse, GetRoomsResponse and
						// PerformReminderActionResponse. Labels must equal the element name
						// exactly, so adding the suffix would make these elements fall through
						// unmatched.
						case "GetPasswordExpirationDateResponse":
							passwordExpirationParser = ydqct.mvzwt("GetPasswordExpirationDateResponse");
							messages.Add(passwordExpirationParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetPasswordExpirationDateResponse");
							kinds.Add(oxytj.ahhjd);
							break;
						// Another label without the Message suffix.
						case "GetRemindersResponse":
							remindersParser = svptg.jyqfv("GetRemindersResponse");
							messages.Add(remindersParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetRemindersResponse");
							kinds.Add(oxytj.qqfjf);
							break;
						case "GetRoomListsResponse":
							roomListsParser = cpgii.uisoc("GetRoomListsResponse");
							messages.Add(roomListsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetRoomListsResponse");
							kinds.Add(oxytj.cuxnl);
							break;
						// The item cases all call qsnzi.dpuks with their own element name rather
						// than one fixed string, so each element is looked up under its own name.
						case "ArchiveItemResponseMessage":
							itemInfoParser = qsnzi.dpuks("ArchiveItemResponseMessage");
							messages.Add(itemInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "ArchiveItemResponseMessage");
							kinds.Add(oxytj.tajky);
							break;
						case "ConvertIdResponseMessage":
							convertIdParser = klbng.jojud("ConvertIdResponseMessage");
							messages.Add(convertIdParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "ConvertIdResponseMessage");
							kinds.Add(oxytj.gacjd);
							break;
						// The folder cases likewise pass their own element name to iznry.gdhns.
						// Only the oxytj value distinguishes the resulting messages from one
						// another.
						case "CopyFolderResponseMessage":
							folderInfoParser = iznry.gdhns("CopyFolderResponseMessage");
							messages.Add(folderInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CopyFolderResponseMessage");
							kinds.Add(oxytj.selyy);
							break;
						case "CopyItemResponseMessage":
							itemInfoParser = qsnzi.dpuks("CopyItemResponseMessage");
							messages.Add(itemInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CopyItemResponseMessage");
							kinds.Add(oxytj.xpqdg);
							break;
						// Create and get attachment share jezad but record different kinds.
						case "CreateAttachmentResponseMessage":
							attachmentInfoParser = jezad.pybcx("CreateAttachmentResponseMessage");
							messages.Add(attachmentInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CreateAttachmentResponseMessage");
							kinds.Add(oxytj.bjcsr);
							break;
						case "CreateFolderPathResponseMessage":
							folderInfoParser = iznry.gdhns("CreateFolderPathResponseMessage");
							messages.Add(folderInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CreateFolderPathResponseMessage");
							kinds.Add(oxytj.tcvsu);
							break;
						case "CreateFolderResponseMessage":
							folderInfoParser = iznry.gdhns("CreateFolderResponseMessage");
							messages.Add(folderInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CreateFolderResponseMessage");
							kinds.Add(oxytj.alpqm);
							break;
						case "CreateItemResponseMessage":
							itemInfoParser = qsnzi.dpuks("CreateItemResponseMessage");
							messages.Add(itemInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CreateItemResponseMessage");
							kinds.Add(oxytj.gxrft);
							break;
						case "CreateManagedFolderResponseMessage":
							folderInfoParser = iznry.gdhns("CreateManagedFolderResponseMessage");
							messages.Add(folderInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CreateManagedFolderResponseMessage");
							kinds.Add(oxytj.ozuhf);
							break;
						case "CreateUserConfigurationResponseMessage":
							responseMessageParser = yjdez.nxjof("CreateUserConfigurationResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "CreateUserConfigurationResponseMessage");
							kinds.Add(oxytj.cwobh);
							break;
						case "DeleteAttachmentResponseMessage":
							deleteAttachmentParser = hayyw.ooxvl("DeleteAttachmentResponseMessage");
							messages.Add(deleteAttachmentParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "DeleteAttachmentResponseMessage");
							kinds.Add(oxytj.nsdxn);
							break;
						case "DeleteFolderResponseMessage":
							responseMessageParser = yjdez.nxjof("DeleteFolderResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "DeleteFolderResponseMessage");
							kinds.Add(oxytj.fpsjh);
							break;
						case "DeleteItemResponseMessage":
							responseMessageParser = yjdez.nxjof("DeleteItemResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "DeleteItemResponseMessage");
							kinds.Add(oxytj.jarka);
							break;
						case "EmptyFolderResponseMessage":
							responseMessageParser = yjdez.nxjof("EmptyFolderResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "EmptyFolderResponseMessage");
							kinds.Add(oxytj.ktrfa);
							break;
						case "ExpandDLResponseMessage":
							expandDLParser = jspax.oxnnc("ExpandDLResponseMessage");
							messages.Add(expandDLParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "ExpandDLResponseMessage");
							kinds.Add(oxytj.hetqg);
							break;
						case "ExportItemsResponseMessage":
							exportItemsParser = qweaa.oarsd("ExportItemsResponseMessage");
							messages.Add(exportItemsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "ExportItemsResponseMessage");
							kinds.Add(oxytj.khfwj);
							break;
						case "FindFolderResponseMessage":
							findFolderParser = albwt.lzsll("FindFolderResponseMessage");
							messages.Add(findFolderParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "FindFolderResponseMessage");
							kinds.Add(oxytj.lkohp);
							break;
						// FindItem and FindFolder use separate parser types, zvyyz and albwt, and
						// separate kinds.
						case "FindItemResponseMessage":
							findItemParser = zvyyz.kuxuc("FindItemResponseMessage");
							messages.Add(findItemParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "FindItemResponseMessage");
							kinds.Add(oxytj.vjptu);
							break;
						case "FindMailboxStatisticsByKeywordsResponseMessage":
							mailboxStatisticsParser = hsvil.gvjrd("FindMailboxStatisticsByKeywordsResponseMessage");
							messages.Add(mailboxStatisticsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "FindMailboxStatisticsByKeywordsResponseMessage");
							kinds.Add(oxytj.vdbek);
							break;
						case "GetAppManifestsResponseMessage":
							responseMessageParser = yjdez.nxjof("GetAppManifestsResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetAppManifestsResponseMessage");
							kinds.Add(oxytj.bxmiw);
							break;
						case "GetAttachmentResponseMessage":
							attachmentInfoParser = jezad.pybcx("GetAttachmentResponseMessage");
							messages.Add(attachmentInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetAttachmentResponseMessage");
							kinds.Add(oxytj.jqpzp);
							break;
						case "GetClientAccessTokenResponseMessage":
							clientAccessTokenParser = zydxf.kfmgo("GetClientAccessTokenResponseMessage");
							messages.Add(clientAccessTokenParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetClientAccessTokenResponseMessage");
							kinds.Add(oxytj.fjrkg);
							break;
						case "GetClientExtensionResponseMessage":
							responseMessageParser = yjdez.nxjof("GetClientExtensionResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetClientExtensionResponseMessage");
							kinds.Add(oxytj.wmhkn);
							break;
						case "GetConversationItemsResponseMessage":
							conversationItemsParser = dvkrn.cjcas("GetConversationItemsResponseMessage");
							messages.Add(conversationItemsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetConversationItemsResponseMessage");
							kinds.Add(oxytj.vacqv);
							break;
						case "GetDiscoverySearchConfigurationResponseMessage":
							discoverySearchConfigurationParser = qdoao.fsfow("GetDiscoverySearchConfigurationResponseMessage");
							messages.Add(discoverySearchConfigurationParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetDiscoverySearchConfigurationResponseMessage");
							kinds.Add(oxytj.hdouv);
							break;
						case "GetEncryptionConfigurationResponseMessage":
							responseMessageParser = yjdez.nxjof("GetEncryptionConfigurationResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetEncryptionConfigurationResponseMessage");
							kinds.Add(oxytj.dwjly);
							break;
						case "GetEventsResponseMessage":
							eventsParser = hwhzu.hcgnm("GetEventsResponseMessage");
							messages.Add(eventsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetEventsResponseMessage");
							kinds.Add(oxytj.bosyh);
							break;
						case "GetFolderResponseMessage":
							folderInfoParser = iznry.gdhns("GetFolderResponseMessage");
							messages.Add(folderInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetFolderResponseMessage");
							kinds.Add(oxytj.aeara);
							break;
						case "GetHoldOnMailboxesResponseMessage":
							holdOnMailboxesParser = yaoex.bznzv("GetHoldOnMailboxesResponseMessage");
							messages.Add(holdOnMailboxesParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetHoldOnMailboxesResponseMessage");
							kinds.Add(oxytj.qtzpq);
							break;
						case "GetItemResponseMessage":
							itemInfoParser = qsnzi.dpuks("GetItemResponseMessage");
							messages.Add(itemInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetItemResponseMessage");
							kinds.Add(oxytj.szylp);
							break;
						case "GetNonIndexableItemDetailsResponseMessage":
							nonIndexableDetailsParser = qcfmh.genkj("GetNonIndexableItemDetailsResponseMessage");
							messages.Add(nonIndexableDetailsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetNonIndexableItemDetailsResponseMessage");
							kinds.Add(oxytj.flcrf);
							break;
						case "GetPersonaResponseMessage":
							personaParser = ozpxm.apzaq("GetPersonaResponseMessage");
							messages.Add(personaParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetPersonaResponseMessage");
							kinds.Add(oxytj.sthuh);
							break;
						// ApplyConversationAction sits among the Get labels. In a string switch,
						// position has no effect on which case matches.
						case "ApplyConversationActionResponseMessage":
							responseMessageParser = yjdez.nxjof("ApplyConversationActionResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "ApplyConversationActionResponseMessage");
							kinds.Add(oxytj.nrese);
							break;
						// Also lacks the Message suffix, like the password, reminders and
						// room-list labels.
						case "GetRoomsResponse":
							roomsParser = dplap.mmuve("GetRoomsResponse");
							messages.Add(roomsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetRoomsResponse");
							kinds.Add(oxytj.bfyck);
							break;
						case "GetSearchableMailboxesResponseMessage":
							searchableMailboxesParser = pmtsi.bijbq("GetSearchableMailboxesResponseMessage");
							messages.Add(searchableMailboxesParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetSearchableMailboxesResponseMessage");
							kinds.Add(oxytj.uwesr);
							break;
						case "GetServerTimeZonesResponseMessage":
							serverTimeZonesParser = ezpyo.qcqld("GetServerTimeZonesResponseMessage");
							messages.Add(serverTimeZonesParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetServerTimeZonesResponseMessage");
							kinds.Add(oxytj.zyvnu);
							break;
						case "GetSharingFolderResponseMessage":
							sharingFolderParser = pxrjc.vrrax("GetSharingFolderResponseMessage");
							messages.Add(sharingFolderParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetSharingFolderResponseMessage");
							kinds.Add(oxytj.mlicd);
							break;
						case "GetSharingMetadataResponseMessage":
							sharingMetadataParser = lmeld.albtn("GetSharingMetadataResponseMessage");
							messages.Add(sharingMetadataParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetSharingMetadataResponseMessage");
							kinds.Add(oxytj.rsbgk);
							break;
						case "GetStreamingEventsResponseMessage":
							streamingEventsParser = zivny.zucgb("GetStreamingEventsResponseMessage");
							messages.Add(streamingEventsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetStreamingEventsResponseMessage");
							kinds.Add(oxytj.bghhb);
							break;
						case "GetUserConfigurationResponseMessage":
							userConfigurationParser = izcoy.mlnos("GetUserConfigurationResponseMessage");
							messages.Add(userConfigurationParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetUserConfigurationResponseMessage");
							kinds.Add(oxytj.vzoeo);
							break;
						case "GetUserPhotoResponseMessage":
							userPhotoParser = wgaux.vjbvt("GetUserPhotoResponseMessage");
							messages.Add(userPhotoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetUserPhotoResponseMessage");
							kinds.Add(oxytj.bqgaq);
							break;
						case "GetUserRetentionPolicyTagsResponseMessage":
							retentionPolicyTagsParser = jkwvt.citqi("GetUserRetentionPolicyTagsResponseMessage");
							messages.Add(retentionPolicyTagsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "GetUserRetentionPolicyTagsResponseMessage");
							kinds.Add(oxytj.blzih);
							break;
						case "MarkAllItemsAsReadResponseMessage":
							responseMessageParser = yjdez.nxjof("MarkAllItemsAsReadResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "MarkAllItemsAsReadResponseMessage");
							kinds.Add(oxytj.soxbc);
							break;
						case "MarkAsJunkResponseMessage":
							markAsJunkParser = cveuu.xvbqk("MarkAsJunkResponseMessage");
							messages.Add(markAsJunkParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "MarkAsJunkResponseMessage");
							kinds.Add(oxytj.hfkno);
							break;
						case "MoveFolderResponseMessage":
							folderInfoParser = iznry.gdhns("MoveFolderResponseMessage");
							messages.Add(folderInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "MoveFolderResponseMessage");
							kinds.Add(oxytj.cxmny);
							break;
						case "MoveItemResponseMessage":
							itemInfoParser = qsnzi.dpuks("MoveItemResponseMessage");
							messages.Add(itemInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "MoveItemResponseMessage");
							kinds.Add(oxytj.rapqv);
							break;
						// Label without the Message suffix; it must match the element name as
						// written.
						case "PerformReminderActionResponse":
							reminderActionParser = cxvuy.yftaz("PerformReminderActionResponse");
							messages.Add(reminderActionParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "PerformReminderActionResponse");
							kinds.Add(oxytj.abddv);
							break;
						case "RefreshSharingFolderResponseMessage":
							refreshSharingFolderParser = muxbd.ysmla("RefreshSharingFolderResponseMessage");
							messages.Add(refreshSharingFolderParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "RefreshSharingFolderResponseMessage");
							kinds.Add(oxytj.yqajt);
							break;
						case "ResolveNamesResponseMessage":
							resolveNamesParser = rpylk.nrifp("ResolveNamesResponseMessage");
							messages.Add(resolveNamesParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "ResolveNamesResponseMessage");
							kinds.Add(oxytj.gtleg);
							break;
						case "SearchMailboxesResponseMessage":
							searchMailboxesParser = olbdn.njzwh("SearchMailboxesResponseMessage");
							messages.Add(searchMailboxesParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SearchMailboxesResponseMessage");
							kinds.Add(oxytj.mfajq);
							break;
						case "SendItemResponseMessage":
							responseMessageParser = yjdez.nxjof("SendItemResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SendItemResponseMessage");
							kinds.Add(oxytj.nfvjo);
							break;
						case "SendNotificationResponseMessage":
							sendNotificationParser = llory.pcavn("SendNotificationResponseMessage");
							messages.Add(sendNotificationParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SendNotificationResponseMessage");
							kinds.Add(oxytj.vchjj);
							break;
						case "SetClientExtensionResponseMessage":
							responseMessageParser = yjdez.nxjof("SetClientExtensionResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SetClientExtensionResponseMessage");
							kinds.Add(oxytj.iiwlr);
							break;
						case "SetEncryptionConfigurationResponseMessage":
							responseMessageParser = yjdez.nxjof("SetEncryptionConfigurationResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SetEncryptionConfigurationResponseMessage");
							kinds.Add(oxytj.srtip);
							break;
						case "SetHoldOnMailboxesResponseMessage":
							setHoldOnMailboxesParser = vtlyg.xfsac("SetHoldOnMailboxesResponseMessage");
							messages.Add(setHoldOnMailboxesParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SetHoldOnMailboxesResponseMessage");
							kinds.Add(oxytj.yfjbc);
							break;
						case "SubscribeResponseMessage":
							subscribeParser = kadag.mekej("SubscribeResponseMessage");
							messages.Add(subscribeParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SubscribeResponseMessage");
							kinds.Add(oxytj.igdhv);
							break;
						case "SyncFolderHierarchyResponseMessage":
							syncFolderHierarchyParser = stgyi.sgugc("SyncFolderHierarchyResponseMessage");
							messages.Add(syncFolderHierarchyParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SyncFolderHierarchyResponseMessage");
							kinds.Add(oxytj.idtty);
							break;
						case "SyncFolderItemsResponseMessage":
							syncFolderItemsParser = jopdd.kpdry("SyncFolderItemsResponseMessage");
							messages.Add(syncFolderItemsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "SyncFolderItemsResponseMessage");
							kinds.Add(oxytj.rqkvt);
							break;
						case "UnsubscribeResponseMessage":
							responseMessageParser = yjdez.nxjof("UnsubscribeResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "UnsubscribeResponseMessage");
							kinds.Add(oxytj.ufhvp);
							break;
						case "UpdateFolderResponseMessage":
							folderInfoParser = iznry.gdhns("UpdateFolderResponseMessage");
							messages.Add(folderInfoParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "UpdateFolderResponseMessage");
							kinds.Add(oxytj.xxtwz);
							break;
						// This case and the UpdateItem case use different parser types and kinds.
						// The shorter label cannot catch this element, because labels match the
						// whole local name, not a prefix.
						case "UpdateItemInRecoverableItemsResponseMessage":
							updateItemInRecoverableItemsParser = gxxhh.xntqh("UpdateItemInRecoverableItemsResponseMessage");
							messages.Add(updateItemInRecoverableItemsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "UpdateItemInRecoverableItemsResponseMessage");
							kinds.Add(oxytj.lwfhz);
							break;
						case "UpdateItemResponseMessage":
							updateItemParser = nqnrb.eooet("UpdateItemResponseMessage");
							messages.Add(updateItemParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "UpdateItemResponseMessage");
							kinds.Add(oxytj.nrjpn);
							break;
						case "UpdateMailboxAssociationResponseMessage":
							responseMessageParser = yjdez.nxjof("UpdateMailboxAssociationResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "UpdateMailboxAssociationResponseMessage");
							kinds.Add(oxytj.xsbes);
							break;
						case "UpdateUserConfigurationResponseMessage":
							responseMessageParser = yjdez.nxjof("UpdateUserConfigurationResponseMessage");
							messages.Add(responseMessageParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "UpdateUserConfigurationResponseMessage");
							kinds.Add(oxytj.tpaft);
							break;
						// A further response element needs one more case with the same four steps,
						// a parser from its factory, and an oxytj value no other case uses.
						case "UploadItemsResponseMessage":
							uploadItemsParser = lwofz.fibkj("UploadItemsResponseMessage");
							messages.Add(uploadItemsParser.yfujs(reader.ReadSubtree()));
							thsfv(reader, "UploadItemsResponseMessage");
							kinds.Add(oxytj.ahyct);
							break;
					}
				}
				// kbqdb is checked after every node, whether matched or not, and when set lets
				// egilg run before clyfc decides whether to continue.
				if (kbqdb)
				{
					egilg(reader);
				}
			}
			while (clyfc(reader));
			// Fresh arrays replace the target's previous arrays here. If no element was recognised
			// and both arrays were null on entry, both become empty arrays rather than null.
			target.jepbx = messages.ToArray();
			target.xvkfp = kinds.ToArray();
		}
	}
}
