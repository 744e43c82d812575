/*
 * Reads a run of XML child elements, each a response message for a different operation, and
 * appends them to two parallel arrays on an eygha context. pnnag walks the reader and matches each
 * element's local name against a fixed set of names. For a match, it gives a subtree reader to a
 * per-element reader object through wfwje, then records both the result cast to arcwl and a qbgok
 * value saying which element it came from. Entries already held in context.wftto and context.vxifz
 * are kept, and new ones are added after them. Instances come from apbek, which returns the one
 * tjugs.dcvcu yields for the element name, or else creates and hands a new one to tjugs.bxkbt.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace rtuin
{
#pragma warning disable 1591

	/// <summary>
	/// Reader for one element name, bound to eygha as the context type that pnnag fills. The
	/// element name given at construction goes to the dlzjm base.
	/// </summary>
	internal class avgys : dlzjm<eygha>
	{
		/// <summary>
		/// Holds the reader object for the most recently matched element of the vmnyu kind. More
		/// than a dozen element names share this field, among them DeleteItemResponseMessage,
		/// SendItemResponseMessage and UnsubscribeResponseMessage. Each match overwrites it, so it
		/// keeps no per-message state, and the element that produced a result is known only from
		/// the qbgok entry recorded beside it.
		/// </summary>
		private vmnyu field_ResponseMessage;
		/// <summary>
		/// Each field from here down is assigned in its case of the switch in pnnag just before
		/// use. Most are tied to a single element name, unlike the few shared ones noted
		/// separately.
		/// </summary>
		private vzxqg field_FindPeopleResponseMessage;
		private ffham field_GetNonIndexableItemStatisticsResponseMessage;
		private byzec field_GetPasswordExpirationDateResponse;
		private qujdw field_GetRemindersResponse;
		private itdns field_GetRoomListsResponse;
		/// <summary>
		/// Shared by ArchiveItem, CopyItem, CreateItem, GetItem and MoveItem response messages.
		/// Each of these cases records its own qbgok value, so the results can still be told apart
		/// after parsing.
		/// </summary>
		private rsvlu field_ItemInfoResponseMessage;
		private jjgwk field_ConvertIdResponseMessage;
		/// <summary>
		/// Shared by the CopyFolder, CreateFolderPath, CreateFolder, CreateManagedFolder,
		/// GetFolder, MoveFolder and UpdateFolder response messages, and overwritten on each of
		/// them.
		/// </summary>
		private rdpnp field_FolderInfoResponseMessage;
		/// <summary>
		/// Shared by CreateAttachmentResponseMessage and GetAttachmentResponseMessage, which differ
		/// only in the qbgok value each adds.
		/// </summary>
		private cezqz field_AttachmentInfoResponseMessage;
		private xiznd field_DeleteAttachmentResponseMessage;
		private epnov field_ExpandDLResponseMessage;
		private eszzu field_ExportItemsResponseMessage;
		private duooo field_FindFolderResponseMessage;
		private rdmcl field_FindItemResponseMessage;
		private plxum field_FindMailboxStatisticsByKeywordsResponseMessage;
		private xjgyc field_GetClientAccessTokenResponseMessage;
		private btzyg field_GetConversationItemsResponseMessage;
		private fagoq field_GetDiscoverySearchConfigurationResponseMessage;
		private ovpvj field_GetEventsResponseMessage;
		private ozisk field_GetHoldOnMailboxesResponseMessage;
		private ksswt field_GetNonIndexableItemDetailsResponseMessage;
		private tlndg field_GetPersonaResponseMessage;
		private dejei field_GetRoomsResponse;
		private dhpvd field_GetSearchableMailboxesResponseMessage;
		private uably field_GetServerTimeZonesResponseMessage;
		private eknvr field_GetSharingFolderResponseMessage;
		private oxfhl field_GetSharingMetadataResponseMessage;
		private pztbh field_GetStreamingEventsResponseMessage;
		private yscwe field_GetUserConfigurationResponseMessage;
		private qmzjv field_GetUserPhotoResponseMessage;
		private bvjqo field_GetUserRetentionPolicyTagsResponseMessage;
		private slrrh field_MarkAsJunkResponseMessage;
		private nopux field_PerformReminderActionResponse;
		private uraer field_RefreshSharingFolderResponseMessage;
		private tzxfq field_ResolveNamesResponseMessage;
		private akstu field_SearchMailboxesResponseMessage;
		private hipof field_SendNotificationResponseMessage;
		private nkzar field_SetHoldOnMailboxesResponseMessage;
		private gzblq field_SubscribeResponseMessage;
		private kxjnr field_SyncFolderHierarchyResponseMessage;
		private hzqri field_SyncFolderItemsResponseMessage;
		private unnlu field_UpdateItemInRecoverableItemsResponseMessage;
		private ldavk field_UpdateItemResponseMessage;
		private abksv field_UploadItemsResponseMessage;

		/// <summary>
		/// Returns the instance tjugs.dcvcu gives for elementName when it is not null. Otherwise it
		/// builds a new avgys for that name, passes it to tjugs.bxkbt, and returns it. The
		/// per-element classes used in pnnag are obtained the same way, through their own static
		/// factory taking the element name.
		/// </summary>
		public static avgys apbek(string elementName) { avgys obj = tjugs.dcvcu<avgys>(elementName); if (obj == null) tjugs.bxkbt(obj = new avgys(elementName)); return obj; }
		/// <summary>
		/// The element name is only forwarded to the base constructor; nothing else is set up here,
		/// and the fields stay null until pnnag assigns them.
		/// </summary>
		public avgys(string elementName) : base(elementName) { }
		/// <summary>
		/// Fills context from the reader. On return, context.wftto and context.vxifz are arrays of
		/// equal length growth: for every matched element, one item is added to the first and one
		/// qbgok value to the second at the same index. If nothing matches and both were null, both
		/// become empty arrays rather than staying null.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader reader, eygha context)
		{
			// lbfyj decides from the reader whether a first kauyc call is made before the loop
			// starts. The loop then begins on whatever node that leaves current.
			bool advance = lbfyj(reader);
			if (advance) kauyc(reader);

			// One local is reused for every case, since each subtree reader is only needed for the
			// single wfwje call that consumes it.
			System.Xml.XmlReader subtree;

// The list starts as a copy of any items already stored on the context, so an earlier pass is
// extended rather than replaced. For example, with two items already present and one matched
// element read here, the new array has three.
System.Collections.Generic.List<arcwl> items=(context.wftto==null?new System.Collections.Generic.List<arcwl>():new System.Collections.Generic.List<arcwl>(context.wftto));
// Copied the same way as the items list, so positions in the two lists keep lining up with entries
// made by earlier passes.
System.Collections.Generic.List<qbgok> itemsElementName=(context.vxifz==null?new System.Collections.Generic.List<qbgok>():new System.Collections.Generic.List<qbgok>(context.vxifz));
// Only element and attribute nodes yield a name to match. Every other node type gives null, which
// matches no case, so such nodes fall through to the advance logic below. Matching uses LocalName,
// so a namespace prefix on the element does not affect which case is chosen, and the comparison is
// exact and case-sensitive.
do { switch ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)?reader.LocalName:null)
{
// Every case follows the same order. It first takes the reader object for that element name and
// opens ReadSubtree on the current element. It then lets wfwje consume that subtree and adds the
// cast result to items. Next it calls bhzob with the same name, and finally it adds the element's
// qbgok value. Adding to both lists in the same case is what keeps them parallel.
case "DeleteUserConfigurationResponseMessage":
// ReadSubtree gives a reader limited to the current element and its descendants. The outer reader
// should not be moved until that subtree has been read, which is why bhzob on the outer reader
// comes only after wfwje returns.
field_ResponseMessage=vmnyu.akmer("DeleteUserConfigurationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "DeleteUserConfigurationResponseMessage"); itemsElementName.Add(qbgok.scuit); break;
case "FindPeopleResponseMessage":
field_FindPeopleResponseMessage=vzxqg.uvvlb("FindPeopleResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FindPeopleResponseMessage.wfwje(subtree)); bhzob(reader, "FindPeopleResponseMessage"); itemsElementName.Add(qbgok.yiakn); break;
case "GetNonIndexableItemStatisticsResponseMessage":
field_GetNonIndexableItemStatisticsResponseMessage=ffham.iywhr("GetNonIndexableItemStatisticsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetNonIndexableItemStatisticsResponseMessage.wfwje(subtree)); bhzob(reader, "GetNonIndexableItemStatisticsResponseMessage"); itemsElementName.Add(qbgok.uuvix); break;
case "GetPasswordExpirationDateResponse":
field_GetPasswordExpirationDateResponse=byzec.diddi("GetPasswordExpirationDateResponse"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetPasswordExpirationDateResponse.wfwje(subtree)); bhzob(reader, "GetPasswordExpirationDateResponse"); itemsElementName.Add(qbgok.gibqq); break;
case "GetRemindersResponse":
field_GetRemindersResponse=qujdw.iyaqx("GetRemindersResponse"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetRemindersResponse.wfwje(subtree)); bhzob(reader, "GetRemindersResponse"); itemsElementName.Add(qbgok.ekqsg); break;
case "GetRoomListsResponse":
field_GetRoomListsResponse=itdns.gufdw("GetRoomListsResponse"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetRoomListsResponse.wfwje(subtree)); bhzob(reader, "GetRoomListsResponse"); itemsElementName.Add(qbgok.rlcxe); break;
// ArchiveItemResponseMessage reuses the item reader type shared with the other item responses. The
// qbgok.mjseq entry is what marks this result as coming from this element.
case "ArchiveItemResponseMessage":
field_ItemInfoResponseMessage=rsvlu.pqkzp("ArchiveItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ItemInfoResponseMessage.wfwje(subtree)); bhzob(reader, "ArchiveItemResponseMessage"); itemsElementName.Add(qbgok.mjseq); break;
// ConvertIdResponseMessage has its own reader type and field. Its result still goes into the same
// items list as all the other cases, as an arcwl.
case "ConvertIdResponseMessage":
field_ConvertIdResponseMessage=jjgwk.iimbp("ConvertIdResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ConvertIdResponseMessage.wfwje(subtree)); bhzob(reader, "ConvertIdResponseMessage"); itemsElementName.Add(qbgok.nfrcy); break;
case "CopyFolderResponseMessage":
field_FolderInfoResponseMessage=rdpnp.yfspc("CopyFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FolderInfoResponseMessage.wfwje(subtree)); bhzob(reader, "CopyFolderResponseMessage"); itemsElementName.Add(qbgok.uytep); break;
case "CopyItemResponseMessage":
field_ItemInfoResponseMessage=rsvlu.pqkzp("CopyItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ItemInfoResponseMessage.wfwje(subtree)); bhzob(reader, "CopyItemResponseMessage"); itemsElementName.Add(qbgok.omobe); break;
case "CreateAttachmentResponseMessage":
field_AttachmentInfoResponseMessage=cezqz.vakop("CreateAttachmentResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_AttachmentInfoResponseMessage.wfwje(subtree)); bhzob(reader, "CreateAttachmentResponseMessage"); itemsElementName.Add(qbgok.ubjja); break;
// CreateFolderPathResponseMessage is parsed by the same folder reader type as
// CreateFolderResponseMessage below. Only the qbgok values hxmqd and piyqy distinguish the two
// results.
case "CreateFolderPathResponseMessage":
field_FolderInfoResponseMessage=rdpnp.yfspc("CreateFolderPathResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FolderInfoResponseMessage.wfwje(subtree)); bhzob(reader, "CreateFolderPathResponseMessage"); itemsElementName.Add(qbgok.hxmqd); break;
case "CreateFolderResponseMessage":
field_FolderInfoResponseMessage=rdpnp.yfspc("CreateFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FolderInfoResponseMessage.wfwje(subtree)); bhzob(reader, "CreateFolderResponseMessage"); itemsElementName.Add(qbgok.piyqy); break;
case "CreateItemResponseMessage":
field_ItemInfoResponseMessage=rsvlu.pqkzp("CreateItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ItemInfoResponseMessage.wfwje(subtree)); bhzob(reader, "CreateItemResponseMessage"); itemsElementName.Add(qbgok.qirny); break;
case "CreateManagedFolderResponseMessage":
field_FolderInfoResponseMessage=rdpnp.yfspc("CreateManagedFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FolderInfoResponseMessage.wfwje(subtree)); bhzob(reader, "CreateManagedFolderResponseMessage"); itemsElementName.Add(qbgok.njpwj); break;
case "CreateUserConfigurationResponseMessage":
field_ResponseMessage=vmnyu.akmer("CreateUserConfigurationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "CreateUserConfigurationResponseMessage"); itemsElementName.Add(qbgok.tgkoz); break;
case "DeleteAttachmentResponseMessage":
field_DeleteAttachmentResponseMessage=xiznd.avlfz("DeleteAttachmentResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_DeleteAttachmentResponseMessage.wfwje(subtree)); bhzob(reader, "DeleteAttachmentResponseMessage"); itemsElementName.Add(qbgok.rzovd); break;
case "DeleteFolderResponseMessage":
field_ResponseMessage=vmnyu.akmer("DeleteFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "DeleteFolderResponseMessage"); itemsElementName.Add(qbgok.odpyk); break;
case "DeleteItemResponseMessage":
field_ResponseMessage=vmnyu.akmer("DeleteItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "DeleteItemResponseMessage"); itemsElementName.Add(qbgok.iotwj); break;
case "EmptyFolderResponseMessage":
field_ResponseMessage=vmnyu.akmer("EmptyFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "EmptyFolderResponseMessage"); itemsElementName.Add(qbgok.tqohm); break;
case "ExpandDLResponseMessage":
field_ExpandDLResponseMessage=epnov.rrqgz("ExpandDLResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ExpandDLResponseMessage.wfwje(subtree)); bhzob(reader, "ExpandDLResponseMessage"); itemsElementName.Add(qbgok.ljvuh); break;
case "ExportItemsResponseMessage":
field_ExportItemsResponseMessage=eszzu.xmxpg("ExportItemsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ExportItemsResponseMessage.wfwje(subtree)); bhzob(reader, "ExportItemsResponseMessage"); itemsElementName.Add(qbgok.ybvro); break;
// For a reply holding, say, a FindFolderResponseMessage followed by a FindItemResponseMessage,
// this case runs first and the next one second. The items list then ends with those two results,
// and the names list with qbgok.pizfm then qbgok.vpnhq.
case "FindFolderResponseMessage":
field_FindFolderResponseMessage=duooo.ddynz("FindFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FindFolderResponseMessage.wfwje(subtree)); bhzob(reader, "FindFolderResponseMessage"); itemsElementName.Add(qbgok.pizfm); break;
case "FindItemResponseMessage":
field_FindItemResponseMessage=rdmcl.rxszd("FindItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FindItemResponseMessage.wfwje(subtree)); bhzob(reader, "FindItemResponseMessage"); itemsElementName.Add(qbgok.vpnhq); break;
case "FindMailboxStatisticsByKeywordsResponseMessage":
field_FindMailboxStatisticsByKeywordsResponseMessage=plxum.hyale("FindMailboxStatisticsByKeywordsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FindMailboxStatisticsByKeywordsResponseMessage.wfwje(subtree)); bhzob(reader, "FindMailboxStatisticsByKeywordsResponseMessage"); itemsElementName.Add(qbgok.hitnv); break;
// Several Get and Set operations that carry no extra payload in this parser, such as
// GetAppManifests, GetClientExtension and GetEncryptionConfiguration, are read with the general
// vmnyu reader.
case "GetAppManifestsResponseMessage":
field_ResponseMessage=vmnyu.akmer("GetAppManifestsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "GetAppManifestsResponseMessage"); itemsElementName.Add(qbgok.mtgzq); break;
case "GetAttachmentResponseMessage":
field_AttachmentInfoResponseMessage=cezqz.vakop("GetAttachmentResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_AttachmentInfoResponseMessage.wfwje(subtree)); bhzob(reader, "GetAttachmentResponseMessage"); itemsElementName.Add(qbgok.wnjhs); break;
case "GetClientAccessTokenResponseMessage":
field_GetClientAccessTokenResponseMessage=xjgyc.jkclt("GetClientAccessTokenResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetClientAccessTokenResponseMessage.wfwje(subtree)); bhzob(reader, "GetClientAccessTokenResponseMessage"); itemsElementName.Add(qbgok.qgtmu); break;
case "GetClientExtensionResponseMessage":
field_ResponseMessage=vmnyu.akmer("GetClientExtensionResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "GetClientExtensionResponseMessage"); itemsElementName.Add(qbgok.lxfpf); break;
case "GetConversationItemsResponseMessage":
field_GetConversationItemsResponseMessage=btzyg.axvfz("GetConversationItemsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetConversationItemsResponseMessage.wfwje(subtree)); bhzob(reader, "GetConversationItemsResponseMessage"); itemsElementName.Add(qbgok.eyczf); break;
case "GetDiscoverySearchConfigurationResponseMessage":
field_GetDiscoverySearchConfigurationResponseMessage=fagoq.qtjva("GetDiscoverySearchConfigurationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetDiscoverySearchConfigurationResponseMessage.wfwje(subtree)); bhzob(reader, "GetDiscoverySearchConfigurationResponseMessage"); itemsElementName.Add(qbgok.pzwdl); break;
case "GetEncryptionConfigurationResponseMessage":
field_ResponseMessage=vmnyu.akmer("GetEncryptionConfigurationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "GetEncryptionConfigurationResponseMessage"); itemsElementName.Add(qbgok.tnmta); break;
case "GetEventsResponseMessage":
field_GetEventsResponseMessage=ovpvj.omtxn("GetEventsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetEventsResponseMessage.wfwje(subtree)); bhzob(reader, "GetEventsResponseMessage"); itemsElementName.Add(qbgok.quprd); break;
case "GetFolderResponseMessage":
field_FolderInfoResponseMessage=rdpnp.yfspc("GetFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FolderInfoResponseMessage.wfwje(subtree)); bhzob(reader, "GetFolderResponseMessage"); itemsElementName.Add(qbgok.sgzlh); break;
case "GetHoldOnMailboxesResponseMessage":
field_GetHoldOnMailboxesResponseMessage=ozisk.xcnvm("GetHoldOnMailboxesResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetHoldOnMailboxesResponseMessage.wfwje(subtree)); bhzob(reader, "GetHoldOnMailboxesResponseMessage"); itemsElementName.Add(qbgok.rcmar); break;
case "GetItemResponseMessage":
field_ItemInfoResponseMessage=rsvlu.pqkzp("GetItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ItemInfoResponseMessage.wfwje(subtree)); bhzob(reader, "GetItemResponseMessage"); itemsElementName.Add(qbgok.jxttw); break;
case "GetNonIndexableItemDetailsResponseMessage":
field_GetNonIndexableItemDetailsResponseMessage=ksswt.opffs("GetNonIndexableItemDetailsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetNonIndexableItemDetailsResponseMessage.wfwje(subtree)); bhzob(reader, "GetNonIndexableItemDetailsResponseMessage"); itemsElementName.Add(qbgok.rmhts); break;
case "GetPersonaResponseMessage":
field_GetPersonaResponseMessage=tlndg.zofbd("GetPersonaResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetPersonaResponseMessage.wfwje(subtree)); bhzob(reader, "GetPersonaResponseMessage"); itemsElementName.Add(qbgok.afrqh); break;
// Case order inside the switch has no effect on results. ApplyConversationActionResponseMessage
// sits among the Get cases but is chosen only by its exact name.
case "ApplyConversationActionResponseMessage":
field_ResponseMessage=vmnyu.akmer("ApplyConversationActionResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "ApplyConversationActionResponseMessage"); itemsElementName.Add(qbgok.hcekl); break;
// GetRoomsResponse, like GetRoomListsResponse, GetRemindersResponse,
// GetPasswordExpirationDateResponse and PerformReminderActionResponse, is matched without the
// trailing Message word. An element spelled with it would match no case and be skipped.
case "GetRoomsResponse":
field_GetRoomsResponse=dejei.uftoe("GetRoomsResponse"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetRoomsResponse.wfwje(subtree)); bhzob(reader, "GetRoomsResponse"); itemsElementName.Add(qbgok.ecmvc); break;
case "GetSearchableMailboxesResponseMessage":
field_GetSearchableMailboxesResponseMessage=dhpvd.vgwzx("GetSearchableMailboxesResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetSearchableMailboxesResponseMessage.wfwje(subtree)); bhzob(reader, "GetSearchableMailboxesResponseMessage"); itemsElementName.Add(qbgok.edkbz); break;
case "GetServerTimeZonesResponseMessage":
field_GetServerTimeZonesResponseMessage=uably.goytj("GetServerTimeZonesResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetServerTimeZonesResponseMessage.wfwje(subtree)); bhzob(reader, "GetServerTimeZonesResponseMessage"); itemsElementName.Add(qbgok.bcdqw); break;
case "GetSharingFolderResponseMessage":
field_GetSharingFolderResponseMessage=eknvr.nkamq("GetSharingFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetSharingFolderResponseMessage.wfwje(subtree)); bhzob(reader, "GetSharingFolderResponseMessage"); itemsElementName.Add(qbgok.imayu); break;
case "GetSharingMetadataResponseMessage":
field_GetSharingMetadataResponseMessage=oxfhl.bybqx("GetSharingMetadataResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetSharingMetadataResponseMessage.wfwje(subtree)); bhzob(reader, "GetSharingMetadataResponseMessage"); itemsElementName.Add(qbgok.uvwfg); break;
// Each GetStreamingEventsResponseMessage found adds one entry, so several in a row give several
// consecutive items in document order.
case "GetStreamingEventsResponseMessage":
field_GetStreamingEventsResponseMessage=pztbh.wbilq("GetStreamingEventsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetStreamingEventsResponseMessage.wfwje(subtree)); bhzob(reader, "GetStreamingEventsResponseMessage"); itemsElementName.Add(qbgok.ybasl); break;
case "GetUserConfigurationResponseMessage":
field_GetUserConfigurationResponseMessage=yscwe.qwqgw("GetUserConfigurationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetUserConfigurationResponseMessage.wfwje(subtree)); bhzob(reader, "GetUserConfigurationResponseMessage"); itemsElementName.Add(qbgok.tqwhk); break;
case "GetUserPhotoResponseMessage":
field_GetUserPhotoResponseMessage=qmzjv.ovyvm("GetUserPhotoResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetUserPhotoResponseMessage.wfwje(subtree)); bhzob(reader, "GetUserPhotoResponseMessage"); itemsElementName.Add(qbgok.kldso); break;
case "GetUserRetentionPolicyTagsResponseMessage":
field_GetUserRetentionPolicyTagsResponseMessage=bvjqo.chffy("GetUserRetentionPolicyTagsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_GetUserRetentionPolicyTagsResponseMessage.wfwje(subtree)); bhzob(reader, "GetUserRetentionPolicyTagsResponseMessage"); itemsElementName.Add(qbgok.btvey); break;
// MarkAllItemsAsReadResponseMessage uses the shared vmnyu reader, while the neighbouring
// MarkAsJunkResponseMessage has its own reader type and field.
case "MarkAllItemsAsReadResponseMessage":
field_ResponseMessage=vmnyu.akmer("MarkAllItemsAsReadResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "MarkAllItemsAsReadResponseMessage"); itemsElementName.Add(qbgok.xdahz); break;
case "MarkAsJunkResponseMessage":
field_MarkAsJunkResponseMessage=slrrh.xtfgp("MarkAsJunkResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_MarkAsJunkResponseMessage.wfwje(subtree)); bhzob(reader, "MarkAsJunkResponseMessage"); itemsElementName.Add(qbgok.xizds); break;
case "MoveFolderResponseMessage":
field_FolderInfoResponseMessage=rdpnp.yfspc("MoveFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FolderInfoResponseMessage.wfwje(subtree)); bhzob(reader, "MoveFolderResponseMessage"); itemsElementName.Add(qbgok.qirov); break;
case "MoveItemResponseMessage":
field_ItemInfoResponseMessage=rsvlu.pqkzp("MoveItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ItemInfoResponseMessage.wfwje(subtree)); bhzob(reader, "MoveItemResponseMessage"); itemsElementName.Add(qbgok.eldfl); break;
// This case records qbgok.hwnnm. Code that reads the results back should rely on that value rather
// than on the runtime type of the item.
case "PerformReminderActionResponse":
field_PerformReminderActionResponse=nopux.bwygd("PerformReminderActionResponse"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_PerformReminderActionResponse.wfwje(subtree)); bhzob(reader, "PerformReminderActionResponse"); itemsElementName.Add(qbgok.hwnnm); break;
case "RefreshSharingFolderResponseMessage":
field_RefreshSharingFolderResponseMessage=uraer.plhbg("RefreshSharingFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_RefreshSharingFolderResponseMessage.wfwje(subtree)); bhzob(reader, "RefreshSharingFolderResponseMessage"); itemsElementName.Add(qbgok.anuhh); break;
case "ResolveNamesResponseMessage":
field_ResolveNamesResponseMessage=tzxfq.mjqmo("ResolveNamesResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResolveNamesResponseMessage.wfwje(subtree)); bhzob(reader, "ResolveNamesResponseMessage"); itemsElementName.Add(qbgok.lwfef); break;
case "SearchMailboxesResponseMessage":
field_SearchMailboxesResponseMessage=akstu.pdxwc("SearchMailboxesResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_SearchMailboxesResponseMessage.wfwje(subtree)); bhzob(reader, "SearchMailboxesResponseMessage"); itemsElementName.Add(qbgok.jjuag); break;
// SendItemResponseMessage shares the vmnyu reader with the other plain responses, unlike
// CreateItemResponseMessage, which uses the item reader.
case "SendItemResponseMessage":
field_ResponseMessage=vmnyu.akmer("SendItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "SendItemResponseMessage"); itemsElementName.Add(qbgok.plvhq); break;
case "SendNotificationResponseMessage":
field_SendNotificationResponseMessage=hipof.ljmqc("SendNotificationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_SendNotificationResponseMessage.wfwje(subtree)); bhzob(reader, "SendNotificationResponseMessage"); itemsElementName.Add(qbgok.hjzga); break;
case "SetClientExtensionResponseMessage":
field_ResponseMessage=vmnyu.akmer("SetClientExtensionResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "SetClientExtensionResponseMessage"); itemsElementName.Add(qbgok.vxsfo); break;
case "SetEncryptionConfigurationResponseMessage":
field_ResponseMessage=vmnyu.akmer("SetEncryptionConfigurationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "SetEncryptionConfigurationResponseMessage"); itemsElementName.Add(qbgok.syiss); break;
case "SetHoldOnMailboxesResponseMessage":
field_SetHoldOnMailboxesResponseMessage=nkzar.gtikk("SetHoldOnMailboxesResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_SetHoldOnMailboxesResponseMessage.wfwje(subtree)); bhzob(reader, "SetHoldOnMailboxesResponseMessage"); itemsElementName.Add(qbgok.jkuud); break;
case "SubscribeResponseMessage":
field_SubscribeResponseMessage=gzblq.lzysd("SubscribeResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_SubscribeResponseMessage.wfwje(subtree)); bhzob(reader, "SubscribeResponseMessage"); itemsElementName.Add(qbgok.qraji); break;
// Sync hierarchy and sync items responses each have their own reader and field, and the qbgok
// values xxmox and xvnkf keep them apart in the names list.
case "SyncFolderHierarchyResponseMessage":
field_SyncFolderHierarchyResponseMessage=kxjnr.fjrbf("SyncFolderHierarchyResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_SyncFolderHierarchyResponseMessage.wfwje(subtree)); bhzob(reader, "SyncFolderHierarchyResponseMessage"); itemsElementName.Add(qbgok.xxmox); break;
case "SyncFolderItemsResponseMessage":
field_SyncFolderItemsResponseMessage=hzqri.olmze("SyncFolderItemsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_SyncFolderItemsResponseMessage.wfwje(subtree)); bhzob(reader, "SyncFolderItemsResponseMessage"); itemsElementName.Add(qbgok.xvnkf); break;
case "UnsubscribeResponseMessage":
field_ResponseMessage=vmnyu.akmer("UnsubscribeResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "UnsubscribeResponseMessage"); itemsElementName.Add(qbgok.qbnjg); break;
case "UpdateFolderResponseMessage":
field_FolderInfoResponseMessage=rdpnp.yfspc("UpdateFolderResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_FolderInfoResponseMessage.wfwje(subtree)); bhzob(reader, "UpdateFolderResponseMessage"); itemsElementName.Add(qbgok.mcfry); break;
// UpdateItemInRecoverableItemsResponseMessage and UpdateItemResponseMessage are separate cases
// with separate reader types. Neither name is a prefix match for the other, because the switch
// compares whole strings.
case "UpdateItemInRecoverableItemsResponseMessage":
field_UpdateItemInRecoverableItemsResponseMessage=unnlu.btoos("UpdateItemInRecoverableItemsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_UpdateItemInRecoverableItemsResponseMessage.wfwje(subtree)); bhzob(reader, "UpdateItemInRecoverableItemsResponseMessage"); itemsElementName.Add(qbgok.ynedh); break;
case "UpdateItemResponseMessage":
field_UpdateItemResponseMessage=ldavk.tygkr("UpdateItemResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_UpdateItemResponseMessage.wfwje(subtree)); bhzob(reader, "UpdateItemResponseMessage"); itemsElementName.Add(qbgok.bcepp); break;
case "UpdateMailboxAssociationResponseMessage":
field_ResponseMessage=vmnyu.akmer("UpdateMailboxAssociationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "UpdateMailboxAssociationResponseMessage"); itemsElementName.Add(qbgok.loeue); break;
case "UpdateUserConfigurationResponseMessage":
field_ResponseMessage=vmnyu.akmer("UpdateUserConfigurationResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_ResponseMessage.wfwje(subtree)); bhzob(reader, "UpdateUserConfigurationResponseMessage"); itemsElementName.Add(qbgok.aydje); break;
// Last recognised name. An element whose local name is none of those above adds nothing to either
// list, and the loop moves on.
case "UploadItemsResponseMessage":
field_UploadItemsResponseMessage=abksv.ylwxa("UploadItemsResponseMessage"); subtree=reader.ReadSubtree(); items.Add((arcwl)field_UploadItemsResponseMessage.wfwje(subtree)); bhzob(reader, "UploadItemsResponseMessage"); itemsElementName.Add(qbgok.ybyil); break;
}
// tmjpg, a member not set in this class, controls whether kauyc is called after every iteration,
// matched or not. This extra step runs after bhzob has already been called for a matched element.
if(tmjpg) kauyc(reader);
} while (xjgse(reader));
// The lists are turned into new arrays and stored back on the context only after the loop ends. If
// reading throws partway through, context keeps its earlier arrays and the partial results are
// dropped.
context.wftto=items.ToArray(); context.vxifz=itemsElementName.ToArray();
		}
	}
	#pragma warning restore 1591
}
