/*
 * Turns the contents of a ResponseMessages element into two parallel arrays on a gzxzh: scuax gets
 * one parsed hagtn per recognised child element and iycxq gets the rcolh value naming which
 * element produced it. uyzam walks the nodes at the reader's level and matches each element's
 * LocalName against a fixed list of response element names. For a match it fetches the per-kind
 * serializer under that name, parses the element's subtree with vccpr and then calls uugem with
 * the same name. Unrecognised elements add nothing, and results are appended to what the target
 * already held and written back only after the loop ends.
 */
using System;
using System.Xml;
using System.Collections.Generic;
namespace alvodor
{
	// Deserializes message from XML.
	class XmlMessageSerializer : loqhh<gzxzh>
	{
		/// <summary>
		/// Used by sixteen case labels, from DeleteUserConfigurationResponseMessage to
		/// UpdateUserConfigurationResponseMessage; each match refetches it through edwcc.xcolc with
		/// that element's name, so the field holds only the instance fetched for the most recent
		/// match.
		/// </summary>
		private edwcc genericResponseSerializer;
		/// <summary>
		/// This field and every other serializer field, apart from genericResponseSerializer,
		/// itemInfoSerializer, folderInfoSerializer and attachmentInfoSerializer, is set by exactly
		/// one case label; the 71 labels share 45 fields.
		/// </summary>
		private rtcos findPeopleSerializer;
		private fkpqi nonIndexableItemStatisticsSerializer;
		private pectz passwordExpirationDateSerializer;
		private uiqst remindersSerializer;
		private snkvk roomListsSerializer;
		/// <summary>
		/// Set by five labels: ArchiveItem, CopyItem, CreateItem, GetItem and MoveItem response
		/// messages, each through eocqc.ojtvp with its own element name.
		/// </summary>
		private eocqc itemInfoSerializer;
		private kxadu convertIdSerializer;
		/// <summary>
		/// Set by seven labels through jqasa.oopmo: CopyFolder, CreateFolderPath, CreateFolder,
		/// CreateManagedFolder, GetFolder, MoveFolder and UpdateFolder response messages.
		/// </summary>
		private jqasa folderInfoSerializer;
		/// <summary>
		/// Set only by the CreateAttachment and GetAttachment labels.
		/// </summary>
		private jvgif attachmentInfoSerializer;
		private htolk deleteAttachmentSerializer;
		private qncru expandDLSerializer;
		private somvt exportItemsSerializer;
		private zjtkc findFolderSerializer;
		private rlisg findItemSerializer;
		private oqnkq findMailboxStatisticsSerializer;
		private zeubh clientAccessTokenSerializer;
		private jyakr conversationItemsSerializer;
		private eiuvu discoverySearchConfigurationSerializer;
		private zkhim eventsSerializer;
		private xwyjl getHoldOnMailboxesSerializer;
		private uxysl nonIndexableItemDetailsSerializer;
		private ctzkw personaSerializer;
		private mrodd roomsSerializer;
		private xtufu searchableMailboxesSerializer;
		private dboek serverTimeZonesSerializer;
		private jaqej sharingFolderSerializer;
		private szfhy sharingMetadataSerializer;
		private bkpiw streamingEventsSerializer;
		private kirgj userConfigurationSerializer;
		private bgkgl userPhotoSerializer;
		private phwst retentionPolicyTagsSerializer;
		private sgprq markAsJunkSerializer;
		private fcsez performReminderActionSerializer;
		private rytxe refreshSharingFolderSerializer;
		private kzlau resolveNamesSerializer;
		private weulu searchMailboxesSerializer;
		private nraoo sendNotificationSerializer;
		private xclfm setHoldOnMailboxesSerializer;
		private aceoh subscribeSerializer;
		private jndzh syncFolderHierarchySerializer;
		private mmxos syncFolderItemsSerializer;
		private tgslz updateItemInRecoverableItemsSerializer;
		private twbto updateItemSerializer;
		private ffxlm uploadItemsSerializer;

		/// <summary>
		/// Asks nddso.peips for an instance under this name and builds and registers one with
		/// nddso.qovip only on null; XmlResponseMessagesSerializer requests it under the name
		/// ResponseMessages.
		/// </summary>
		public static XmlMessageSerializer GetInstance(string name)
		{
			XmlMessageSerializer serializer= nddso.peips<XmlMessageSerializer>(name);
			if (serializer == null)
			{
				serializer= new XmlMessageSerializer(name);
				nddso.qovip(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// No per-kind serializer is fetched here; each is obtained inside uyzam when its element
		/// is met, with that element's name as the argument.
		/// </summary>
		public XmlMessageSerializer(string name)
			: base(name)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, gzxzh target)
		{
			// When qqgqu returns true for the reader, uzcoh is called once before the loop
			// examines any node.
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}

			// Starting from a copy of target.scuax keeps earlier messages and appends new ones;
			// with scuax null the list starts empty. Example: two existing messages plus three
			// matched elements give a five-element array at the end.
			System.Collections.Generic.List<hagtn> messages;
			if (target.scuax == null)
			{
				messages= new System.Collections.Generic.List<hagtn>();
			}
			else
			{
				messages= new System.Collections.Generic.List<hagtn>(target.scuax);
			}

			// Built the same way as messages so that, given incoming arrays of equal length, index
			// i of iycxq names the element that produced index i of scuax; every case below adds
			// exactly one entry to each list.
			System.Collections.Generic.List<rcolh> kinds;
			if (target.iycxq == null)
			{
				kinds= new System.Collections.Generic.List<rcolh>();
			}
			else
			{
				kinds= new System.Collections.Generic.List<rcolh>(target.iycxq);
			}

			do
			{
				// Attribute nodes also reach the switch by their LocalName; any other node type,
				// and any name not listed, falls through to the stepping code below without
				// touching either list.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// LocalName drops any namespace prefix and a string switch compares ordinally
					// and case-sensitively, so m:GetItemResponseMessage matches while
					// getitemresponsemessage does not.
					switch (reader.LocalName)
					{
						// Every case keeps one order: fetch the serializer under the element's
						// name, parse reader.ReadSubtree() with vccpr, call uugem with the same
						// name, then record the kind. Swapping the Add calls of two cases' kinds
						// or skipping one would misalign the two output arrays.
						case "DeleteUserConfigurationResponseMessage":
							genericResponseSerializer= edwcc.xcolc("DeleteUserConfigurationResponseMessage");
							// ReadSubtree hands vccpr a reader bounded to this element and its
							// descendants, so the per-kind serializer cannot read past the
							// element's end tag; whatever vccpr returns is appended, null
							// included.
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							// uugem gets the same literal as the case label; renaming a label
							// without changing this string passes a mismatched name.
							uugem(reader, "DeleteUserConfigurationResponseMessage");
							// This label shares the generic serializer with fifteen others; the
							// rcolh value recorded here is specific to
							// DeleteUserConfigurationResponseMessage.
							kinds.Add(rcolh.oiwph);
							break;
						// rtcos is reached through douqx rather than xcolc; each per-kind type has
						// its own static factory method, so a new case must use the exact method
						// of its type.
						case "FindPeopleResponseMessage":
							findPeopleSerializer= rtcos.douqx("FindPeopleResponseMessage");
							messages.Add(findPeopleSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "FindPeopleResponseMessage");
							kinds.Add(rcolh.tccfo);
							break;
						case "GetNonIndexableItemStatisticsResponseMessage":
							nonIndexableItemStatisticsSerializer= fkpqi.rglty("GetNonIndexableItemStatisticsResponseMessage");
							messages.Add(nonIndexableItemStatisticsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetNonIndexableItemStatisticsResponseMessage");
							kinds.Add(rcolh.qvtne);
							break;
						// This label and GetRemindersResponse, GetRoomListsResponse,
						// GetRoomsResponse and PerformReminderActionResponse end in Response
						// without the Message suffix the other labels carry; an element spelled
						// with the suffix would fall through unrecorded.
						case "GetPasswordExpirationDateResponse":
							passwordExpirationDateSerializer= pectz.hujex("GetPasswordExpirationDateResponse");
							messages.Add(passwordExpirationDateSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetPasswordExpirationDateResponse");
							kinds.Add(rcolh.wffwt);
							break;
						case "GetRemindersResponse":
							remindersSerializer= uiqst.krurv("GetRemindersResponse");
							messages.Add(remindersSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetRemindersResponse");
							kinds.Add(rcolh.jnoie);
							break;
						case "GetRoomListsResponse":
							roomListsSerializer= snkvk.xxsoh("GetRoomListsResponse");
							messages.Add(roomListsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetRoomListsResponse");
							kinds.Add(rcolh.ysprw);
							break;
						// First of the five labels parsed by eocqc; CopyItem, CreateItem, GetItem
						// and MoveItem follow, each recording a different rcolh value.
						case "ArchiveItemResponseMessage":
							itemInfoSerializer= eocqc.ojtvp("ArchiveItemResponseMessage");
							messages.Add(itemInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "ArchiveItemResponseMessage");
							kinds.Add(rcolh.dgwyh);
							break;
						case "ConvertIdResponseMessage":
							convertIdSerializer= kxadu.hzggs("ConvertIdResponseMessage");
							messages.Add(convertIdSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "ConvertIdResponseMessage");
							kinds.Add(rcolh.fyomw);
							break;
						// First of the seven labels routed to jqasa.oopmo; after a reply holding a
						// CopyFolder and then an UpdateFolder element, folderInfoSerializer holds
						// the instance fetched for UpdateFolderResponseMessage.
						case "CopyFolderResponseMessage":
							folderInfoSerializer= jqasa.oopmo("CopyFolderResponseMessage");
							messages.Add(folderInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CopyFolderResponseMessage");
							kinds.Add(rcolh.emola);
							break;
						// Same factory call as the ArchiveItem case except for the name string,
						// which also goes to uugem; the recorded kinds differ, dgwyh there and
						// llyam here.
						case "CopyItemResponseMessage":
							itemInfoSerializer= eocqc.ojtvp("CopyItemResponseMessage");
							messages.Add(itemInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CopyItemResponseMessage");
							kinds.Add(rcolh.llyam);
							break;
						// One of only two labels that use jvgif.ypoqb, the other being
						// GetAttachmentResponseMessage.
						case "CreateAttachmentResponseMessage":
							attachmentInfoSerializer= jvgif.ypoqb("CreateAttachmentResponseMessage");
							messages.Add(attachmentInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CreateAttachmentResponseMessage");
							kinds.Add(rcolh.reqxw);
							break;
						case "CreateFolderPathResponseMessage":
							folderInfoSerializer= jqasa.oopmo("CreateFolderPathResponseMessage");
							messages.Add(folderInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CreateFolderPathResponseMessage");
							kinds.Add(rcolh.mklhx);
							break;
						case "CreateFolderResponseMessage":
							folderInfoSerializer= jqasa.oopmo("CreateFolderResponseMessage");
							messages.Add(folderInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CreateFolderResponseMessage");
							kinds.Add(rcolh.umuso);
							break;
						case "CreateItemResponseMessage":
							itemInfoSerializer= eocqc.ojtvp("CreateItemResponseMessage");
							messages.Add(itemInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CreateItemResponseMessage");
							kinds.Add(rcolh.adkre);
							break;
						case "CreateManagedFolderResponseMessage":
							folderInfoSerializer= jqasa.oopmo("CreateManagedFolderResponseMessage");
							messages.Add(folderInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CreateManagedFolderResponseMessage");
							kinds.Add(rcolh.jmqyx);
							break;
						case "CreateUserConfigurationResponseMessage":
							genericResponseSerializer= edwcc.xcolc("CreateUserConfigurationResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "CreateUserConfigurationResponseMessage");
							kinds.Add(rcolh.fgpdl);
							break;
						// Handled by its own htolk type, not by the attachment serializer used for
						// create and get.
						case "DeleteAttachmentResponseMessage":
							deleteAttachmentSerializer= htolk.iakug("DeleteAttachmentResponseMessage");
							messages.Add(deleteAttachmentSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "DeleteAttachmentResponseMessage");
							kinds.Add(rcolh.ylcsm);
							break;
						case "DeleteFolderResponseMessage":
							genericResponseSerializer= edwcc.xcolc("DeleteFolderResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "DeleteFolderResponseMessage");
							kinds.Add(rcolh.qertm);
							break;
						case "DeleteItemResponseMessage":
							genericResponseSerializer= edwcc.xcolc("DeleteItemResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "DeleteItemResponseMessage");
							kinds.Add(rcolh.bbrxs);
							break;
						case "EmptyFolderResponseMessage":
							genericResponseSerializer= edwcc.xcolc("EmptyFolderResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "EmptyFolderResponseMessage");
							kinds.Add(rcolh.lfikd);
							break;
						case "ExpandDLResponseMessage":
							expandDLSerializer= qncru.jmzcp("ExpandDLResponseMessage");
							messages.Add(expandDLSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "ExpandDLResponseMessage");
							kinds.Add(rcolh.ywpzx);
							break;
						case "ExportItemsResponseMessage":
							exportItemsSerializer= somvt.xleyl("ExportItemsResponseMessage");
							messages.Add(exportItemsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "ExportItemsResponseMessage");
							kinds.Add(rcolh.kcrea);
							break;
						case "FindFolderResponseMessage":
							findFolderSerializer= zjtkc.rcmec("FindFolderResponseMessage");
							messages.Add(findFolderSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "FindFolderResponseMessage");
							kinds.Add(rcolh.gcjkw);
							break;
						// FindItem and FindFolder each have their own type, rlisg and zjtkc,
						// unlike the item and folder labels that share one.
						case "FindItemResponseMessage":
							findItemSerializer= rlisg.lfamv("FindItemResponseMessage");
							messages.Add(findItemSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "FindItemResponseMessage");
							kinds.Add(rcolh.ivrml);
							break;
						case "FindMailboxStatisticsByKeywordsResponseMessage":
							findMailboxStatisticsSerializer= oqnkq.ssumq("FindMailboxStatisticsByKeywordsResponseMessage");
							messages.Add(findMailboxStatisticsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "FindMailboxStatisticsByKeywordsResponseMessage");
							kinds.Add(rcolh.vutah);
							break;
						case "GetAppManifestsResponseMessage":
							genericResponseSerializer= edwcc.xcolc("GetAppManifestsResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetAppManifestsResponseMessage");
							kinds.Add(rcolh.nvxvk);
							break;
						case "GetAttachmentResponseMessage":
							attachmentInfoSerializer= jvgif.ypoqb("GetAttachmentResponseMessage");
							messages.Add(attachmentInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetAttachmentResponseMessage");
							kinds.Add(rcolh.mrjbt);
							break;
						case "GetClientAccessTokenResponseMessage":
							clientAccessTokenSerializer= zeubh.xtsnl("GetClientAccessTokenResponseMessage");
							messages.Add(clientAccessTokenSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetClientAccessTokenResponseMessage");
							kinds.Add(rcolh.delzv);
							break;
						case "GetClientExtensionResponseMessage":
							genericResponseSerializer= edwcc.xcolc("GetClientExtensionResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetClientExtensionResponseMessage");
							kinds.Add(rcolh.uuemr);
							break;
						case "GetConversationItemsResponseMessage":
							conversationItemsSerializer= jyakr.qoeyg("GetConversationItemsResponseMessage");
							messages.Add(conversationItemsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetConversationItemsResponseMessage");
							kinds.Add(rcolh.kqdrb);
							break;
						case "GetDiscoverySearchConfigurationResponseMessage":
							discoverySearchConfigurationSerializer= eiuvu.wvous("GetDiscoverySearchConfigurationResponseMessage");
							messages.Add(discoverySearchConfigurationSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetDiscoverySearchConfigurationResponseMessage");
							kinds.Add(rcolh.ejfvl);
							break;
						case "GetEncryptionConfigurationResponseMessage":
							genericResponseSerializer= edwcc.xcolc("GetEncryptionConfigurationResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetEncryptionConfigurationResponseMessage");
							kinds.Add(rcolh.hwjyq);
							break;
						// Distinct from GetStreamingEventsResponseMessage, which uses bkpiw
						// instead of zkhim.
						case "GetEventsResponseMessage":
							eventsSerializer= zkhim.spaxa("GetEventsResponseMessage");
							messages.Add(eventsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetEventsResponseMessage");
							kinds.Add(rcolh.yhvyc);
							break;
						case "GetFolderResponseMessage":
							folderInfoSerializer= jqasa.oopmo("GetFolderResponseMessage");
							messages.Add(folderInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetFolderResponseMessage");
							kinds.Add(rcolh.vghhj);
							break;
						// The get and set hold labels use different types, xwyjl here and xclfm
						// for SetHoldOnMailboxesResponseMessage.
						case "GetHoldOnMailboxesResponseMessage":
							getHoldOnMailboxesSerializer= xwyjl.raeqz("GetHoldOnMailboxesResponseMessage");
							messages.Add(getHoldOnMailboxesSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetHoldOnMailboxesResponseMessage");
							kinds.Add(rcolh.exzyr);
							break;
						case "GetItemResponseMessage":
							itemInfoSerializer= eocqc.ojtvp("GetItemResponseMessage");
							messages.Add(itemInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetItemResponseMessage");
							kinds.Add(rcolh.zfnea);
							break;
						case "GetNonIndexableItemDetailsResponseMessage":
							nonIndexableItemDetailsSerializer= uxysl.ixcwb("GetNonIndexableItemDetailsResponseMessage");
							messages.Add(nonIndexableItemDetailsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetNonIndexableItemDetailsResponseMessage");
							kinds.Add(rcolh.kumbc);
							break;
						case "GetPersonaResponseMessage":
							personaSerializer= ctzkw.irdzh("GetPersonaResponseMessage");
							messages.Add(personaSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetPersonaResponseMessage");
							kinds.Add(rcolh.ntyui);
							break;
						// Its place among the Get labels has no effect: a string switch matches by
						// value, and the labels must all be distinct for the switch to compile.
						case "ApplyConversationActionResponseMessage":
							genericResponseSerializer= edwcc.xcolc("ApplyConversationActionResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "ApplyConversationActionResponseMessage");
							kinds.Add(rcolh.ozkaa);
							break;
						// Separate from GetRoomListsResponse, which uses snkvk rather than mrodd.
						case "GetRoomsResponse":
							roomsSerializer= mrodd.felkz("GetRoomsResponse");
							messages.Add(roomsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetRoomsResponse");
							kinds.Add(rcolh.ohjye);
							break;
						case "GetSearchableMailboxesResponseMessage":
							searchableMailboxesSerializer= xtufu.ehbvj("GetSearchableMailboxesResponseMessage");
							messages.Add(searchableMailboxesSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetSearchableMailboxesResponseMessage");
							kinds.Add(rcolh.evvae);
							break;
						case "GetServerTimeZonesResponseMessage":
							serverTimeZonesSerializer= dboek.tqlen("GetServerTimeZonesResponseMessage");
							messages.Add(serverTimeZonesSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetServerTimeZonesResponseMessage");
							kinds.Add(rcolh.zkqww);
							break;
						case "GetSharingFolderResponseMessage":
							sharingFolderSerializer= jaqej.raoxp("GetSharingFolderResponseMessage");
							messages.Add(sharingFolderSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetSharingFolderResponseMessage");
							kinds.Add(rcolh.pxtgz);
							break;
						case "GetSharingMetadataResponseMessage":
							sharingMetadataSerializer= szfhy.stltc("GetSharingMetadataResponseMessage");
							messages.Add(sharingMetadataSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetSharingMetadataResponseMessage");
							kinds.Add(rcolh.wqoop);
							break;
						case "GetStreamingEventsResponseMessage":
							streamingEventsSerializer= bkpiw.fdczz("GetStreamingEventsResponseMessage");
							messages.Add(streamingEventsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetStreamingEventsResponseMessage");
							kinds.Add(rcolh.moxns);
							break;
						case "GetUserConfigurationResponseMessage":
							userConfigurationSerializer= kirgj.bdzfm("GetUserConfigurationResponseMessage");
							messages.Add(userConfigurationSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetUserConfigurationResponseMessage");
							kinds.Add(rcolh.mmeva);
							break;
						case "GetUserPhotoResponseMessage":
							userPhotoSerializer= bgkgl.zjzmj("GetUserPhotoResponseMessage");
							messages.Add(userPhotoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetUserPhotoResponseMessage");
							kinds.Add(rcolh.dleuu);
							break;
						case "GetUserRetentionPolicyTagsResponseMessage":
							retentionPolicyTagsSerializer= phwst.hymvg("GetUserRetentionPolicyTagsResponseMessage");
							messages.Add(retentionPolicyTagsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "GetUserRetentionPolicyTagsResponseMessage");
							kinds.Add(rcolh.yhdgf);
							break;
						// Goes through the generic serializer, while the neighbouring
						// MarkAsJunkResponseMessage has its own sgprq type.
						case "MarkAllItemsAsReadResponseMessage":
							genericResponseSerializer= edwcc.xcolc("MarkAllItemsAsReadResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "MarkAllItemsAsReadResponseMessage");
							kinds.Add(rcolh.gmhjn);
							break;
						case "MarkAsJunkResponseMessage":
							markAsJunkSerializer= sgprq.mxkwt("MarkAsJunkResponseMessage");
							messages.Add(markAsJunkSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "MarkAsJunkResponseMessage");
							kinds.Add(rcolh.udlpt);
							break;
						case "MoveFolderResponseMessage":
							folderInfoSerializer= jqasa.oopmo("MoveFolderResponseMessage");
							messages.Add(folderInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "MoveFolderResponseMessage");
							kinds.Add(rcolh.hgbga);
							break;
						case "MoveItemResponseMessage":
							itemInfoSerializer= eocqc.ojtvp("MoveItemResponseMessage");
							messages.Add(itemInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "MoveItemResponseMessage");
							kinds.Add(rcolh.zsvrs);
							break;
						// Another label without the Message suffix, matched exactly as written.
						case "PerformReminderActionResponse":
							performReminderActionSerializer= fcsez.eqhwp("PerformReminderActionResponse");
							messages.Add(performReminderActionSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "PerformReminderActionResponse");
							kinds.Add(rcolh.sfnei);
							break;
						case "RefreshSharingFolderResponseMessage":
							refreshSharingFolderSerializer= rytxe.mdqoz("RefreshSharingFolderResponseMessage");
							messages.Add(refreshSharingFolderSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "RefreshSharingFolderResponseMessage");
							kinds.Add(rcolh.mmpaj);
							break;
						case "ResolveNamesResponseMessage":
							resolveNamesSerializer= kzlau.ayxwo("ResolveNamesResponseMessage");
							messages.Add(resolveNamesSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "ResolveNamesResponseMessage");
							kinds.Add(rcolh.fqjuy);
							break;
						case "SearchMailboxesResponseMessage":
							searchMailboxesSerializer= weulu.hdnkw("SearchMailboxesResponseMessage");
							messages.Add(searchMailboxesSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SearchMailboxesResponseMessage");
							kinds.Add(rcolh.sziqc);
							break;
						case "SendItemResponseMessage":
							genericResponseSerializer= edwcc.xcolc("SendItemResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SendItemResponseMessage");
							kinds.Add(rcolh.cghxm);
							break;
						case "SendNotificationResponseMessage":
							sendNotificationSerializer= nraoo.lwybr("SendNotificationResponseMessage");
							messages.Add(sendNotificationSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SendNotificationResponseMessage");
							kinds.Add(rcolh.xcpbl);
							break;
						case "SetClientExtensionResponseMessage":
							genericResponseSerializer= edwcc.xcolc("SetClientExtensionResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SetClientExtensionResponseMessage");
							kinds.Add(rcolh.hfkhz);
							break;
						case "SetEncryptionConfigurationResponseMessage":
							genericResponseSerializer= edwcc.xcolc("SetEncryptionConfigurationResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SetEncryptionConfigurationResponseMessage");
							kinds.Add(rcolh.rbgkx);
							break;
						case "SetHoldOnMailboxesResponseMessage":
							setHoldOnMailboxesSerializer= xclfm.wtfda("SetHoldOnMailboxesResponseMessage");
							messages.Add(setHoldOnMailboxesSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SetHoldOnMailboxesResponseMessage");
							kinds.Add(rcolh.lbenh);
							break;
						case "SubscribeResponseMessage":
							subscribeSerializer= aceoh.kitqd("SubscribeResponseMessage");
							messages.Add(subscribeSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SubscribeResponseMessage");
							kinds.Add(rcolh.ukwjv);
							break;
						// SyncFolderHierarchy and SyncFolderItems use separate types, jndzh and
						// mmxos.
						case "SyncFolderHierarchyResponseMessage":
							syncFolderHierarchySerializer= jndzh.twhsn("SyncFolderHierarchyResponseMessage");
							messages.Add(syncFolderHierarchySerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SyncFolderHierarchyResponseMessage");
							kinds.Add(rcolh.cijbt);
							break;
						case "SyncFolderItemsResponseMessage":
							syncFolderItemsSerializer= mmxos.aimap("SyncFolderItemsResponseMessage");
							messages.Add(syncFolderItemsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "SyncFolderItemsResponseMessage");
							kinds.Add(rcolh.rpyly);
							break;
						case "UnsubscribeResponseMessage":
							genericResponseSerializer= edwcc.xcolc("UnsubscribeResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "UnsubscribeResponseMessage");
							kinds.Add(rcolh.rqwhn);
							break;
						case "UpdateFolderResponseMessage":
							folderInfoSerializer= jqasa.oopmo("UpdateFolderResponseMessage");
							messages.Add(folderInfoSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "UpdateFolderResponseMessage");
							kinds.Add(rcolh.hzzlr);
							break;
						// Has its own tgslz type, separate from UpdateItemResponseMessage below,
						// which uses twbto.
						case "UpdateItemInRecoverableItemsResponseMessage":
							updateItemInRecoverableItemsSerializer= tgslz.gssdh("UpdateItemInRecoverableItemsResponseMessage");
							messages.Add(updateItemInRecoverableItemsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "UpdateItemInRecoverableItemsResponseMessage");
							kinds.Add(rcolh.jonxk);
							break;
						case "UpdateItemResponseMessage":
							updateItemSerializer= twbto.dvvel("UpdateItemResponseMessage");
							messages.Add(updateItemSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "UpdateItemResponseMessage");
							kinds.Add(rcolh.hwrrf);
							break;
						case "UpdateMailboxAssociationResponseMessage":
							genericResponseSerializer= edwcc.xcolc("UpdateMailboxAssociationResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "UpdateMailboxAssociationResponseMessage");
							kinds.Add(rcolh.bbhyb);
							break;
						case "UpdateUserConfigurationResponseMessage":
							genericResponseSerializer= edwcc.xcolc("UpdateUserConfigurationResponseMessage");
							messages.Add(genericResponseSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "UpdateUserConfigurationResponseMessage");
							kinds.Add(rcolh.qpjii);
							break;
						// Last of the 71 labels; any added label must append one hagtn to messages
						// and one rcolh to kinds to keep the output arrays aligned.
						case "UploadItemsResponseMessage":
							uploadItemsSerializer= ffxlm.atnrw("UploadItemsResponseMessage");
							messages.Add(uploadItemsSerializer.vccpr(reader.ReadSubtree()));
							uugem(reader, "UploadItemsResponseMessage");
							kinds.Add(rcolh.qzuwx);
							break;
					}
				}

				// ibdvv takes no argument; whenever it is true, uzcoh is called after each node,
				// matched or not, before ovvrv(reader) decides whether the loop continues.
				if (ibdvv)
				{
					uzcoh(reader);
				}
			} while (ovvrv(reader));
			// The lists become new arrays only here, after the loop, so an exception from any
			// vccpr or uugem call leaves target.scuax and target.iycxq as they were. With nothing
			// matched and both inputs null, both end as empty arrays, not null.
			target.scuax= messages.ToArray();
			target.iycxq= kinds.ToArray();
		}
	}

}
