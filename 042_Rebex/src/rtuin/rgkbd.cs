/*
 * Writes a response-message container to an XmlWriter: an optional wrapper element, then one child
 * element for each entry of the value's wftto array. The entry's tag in the parallel vxifz array
 * picks both the runtime type the entry must have and the element name it is written under. rkuwk
 * hands out an instance per namespace-and-name key through the wdrjs cache and builds one only on
 * a miss. yybsn checks that the two arrays have equal length, then walks them together. For each
 * index it validates the entry, fetches the matching child serializer from that type's static
 * factory with a fixed element name, and delegates the writing to it.
 */
#pragma warning restore 1591

namespace rtuin
{
	/// <summary>
	/// Serializes an array of response messages to XML.
	/// </summary>
	internal class rgkbd : fsdzc<eygha>
	{
		/// <summary>
		/// Each serializer field is reassigned from its type's static factory immediately before
		/// every use in yybsn, so it holds whichever instance was fetched last; no code in this
		/// class reads a field before assigning it. This one serves entries that need no cast:
		/// their cases check only for null and pass the entry on as the array's own element type.
		/// </summary>
		private wozau _responseMessageSerializer;
		private hstkt _findPeopleSerializer;
		private jvhkq _nonIndexableItemStatisticsSerializer;
		private ltqfu _passwordExpirationSerializer;
		private orydo _remindersSerializer;
		private mnmok _roomListsSerializer;
		/// <summary>
		/// Shared by the archive, copy, create, get and move item cases. Each of them asks the
		/// factory with its own element name, so the name that reaches the output comes from the
		/// call in that case, not from this field.
		/// </summary>
		private bapyr _itemInfoSerializer;
		private qousx _convertIdSerializer;
		/// <summary>
		/// Shared by the copy, create, create-path, create-managed, get, move and update folder
		/// cases, each of which passes its own element name to krzfq.buzcp.
		/// </summary>
		private krzfq _folderInfoSerializer;
		/// <summary>
		/// Used by both the create-attachment and get-attachment cases, which expect the same vjvxa
		/// entry type. The delete-attachment case uses a different serializer and a different entry
		/// type.
		/// </summary>
		private pfwph _attachmentInfoSerializer;
		private plopg _deleteAttachmentSerializer;
		private xcdyu _expandDLSerializer;
		private meult _exportItemsSerializer;
		private jywzj _findFolderSerializer;
		private httnx _findItemSerializer;
		private qellf _mailboxStatisticsSerializer;
		private xzgmk _clientAccessTokenSerializer;
		private xhanv _conversationItemsSerializer;
		private vovrm _discoverySearchConfigurationSerializer;
		private orwnr _eventsSerializer;
		private vulwf _getHoldOnMailboxesSerializer;
		private ccjse _nonIndexableItemDetailsSerializer;
		private ngtey _personaSerializer;
		private lnqia _roomsSerializer;
		private xwdeu _searchableMailboxesSerializer;
		private ebbmd _serverTimeZonesSerializer;
		private yymlf _sharingFolderSerializer;
		private xsxvf _sharingMetadataSerializer;
		private slyjz _streamingEventsSerializer;
		private xxlgz _userConfigurationSerializer;
		private xlcfr _userPhotoSerializer;
		private fphtb _retentionPolicyTagsSerializer;
		private tnmvl _markAsJunkSerializer;
		private iswht _reminderActionSerializer;
		private xbxni _refreshSharingFolderSerializer;
		private svssj _resolveNamesSerializer;
		private rmjtg _searchMailboxesSerializer;
		private dqhwb _sendNotificationSerializer;
		private qexjx _setHoldOnMailboxesSerializer;
		private phidh _subscribeSerializer;
		private znqmn _syncFolderHierarchySerializer;
		private ljcbg _syncFolderItemsSerializer;
		private jbebi _updateItemInRecoverableItemsSerializer;
		/// <summary>
		/// Serves only the update-item case, whose entries must be oablw. The other item cases
		/// expect uwwon and go through _itemInfoSerializer instead.
		/// </summary>
		private raxxw _updateItemSerializer;
		private mfyjr _uploadItemsSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element name and namespace, creating and registering it when none is cached.
		/// </summary>
		public static rgkbd rkuwk(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and name with a slash. For example, element "Rsp" in
			// namespace "urn:x" gives the key "urn:x/Rsp", so two pairs that differ in either part
			// use different keys. A null result sends control to the construction branch below.
			rgkbd serializer = wdrjs.pbdvx<rgkbd>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				// Built only on a cache miss and then passed to wdrjs.qcusm. That call is the step
				// meant to let later calls with the same pair take the lookup branch instead of
				// constructing again.
				serializer = new rgkbd(elementName, xmlNamespace);
				wdrjs.qcusm(serializer);
			}
			// The caller gets either the instance found under the key or the one just constructed
			// and passed to qcusm.
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="rgkbd" /> class.
		/// </summary>
		public rgkbd(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
        }
        /// <summary>
        /// Serializes the response messages element.
        /// </summary>
        public override void yybsn(System.Xml.XmlWriter writer, eygha value)
        {
			// roqst and rzbac come from the base class. They are passed as the local name and
			// namespace of the three-argument WriteStartElement, and the prefix is derived from
			// the namespace by fkuaa.qwztb. When roqst is null, no wrapper is written and the
			// entries land directly inside whatever element the writer currently has open.
			if (roqst != null)
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			// A null entry array skips the whole loop. With a non-null roqst, the output is then
			// an empty wrapper element.
			if (value.wftto != null)
			{
				// wftto holds the entries, and vxifz holds at the same index the tag saying which
				// element each entry becomes. The check runs before any entry is written, so a
				// mismatch leaves at most the wrapper's start tag in the writer. For example,
				// three entries with two tags throw here and write nothing for the entries.
				if (value.wftto.Length != value.vxifz.Length)
					throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
				// Entries are written strictly in array order. If entry 2 fails its check, entries
				// 0 and 1 are already in the writer and the wrapper is never closed, so a caller
				// catching the exception holds partial output.
				for (int i = 0; i < value.wftto.Length; i++)
				{
					// A tag value that matches no case is skipped silently: nothing is written for
					// that entry and no exception is raised.
					switch (value.vxifz[i])
					{
					case qbgok.hcekl:
						// Serializers that accept the array's element type need no cast, so these
						// cases reject only null. Null is reported with the same message as a type
						// mismatch.
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The string passed to the factory is the element name that appears in the
						// output. Many tags share wozau, and only this name tells their output
						// apart.
						_responseMessageSerializer = wozau.yxrks("ApplyConversationActionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.mjseq:
						// The 'is' test is false for null as well as for any other type. This
						// single check therefore rejects both, and it guarantees that the cast two
						// lines below succeeds.
						if (!((object)value.wftto[i] is uwwon))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_itemInfoSerializer = bapyr.tmhoc("ArchiveItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						// The cast goes through object so the compiler accepts the conversion
						// whatever the static element type of wftto is. At run time it cannot
						// fail, because of the 'is' test just above.
						_itemInfoSerializer.yybsn(writer, (uwwon)(object)value.wftto[i]);
						break;
					case qbgok.nfrcy:
						if (!((object)value.wftto[i] is ambco))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Convert-id entries must be ambco. No other case in this switch accepts
						// that type.
						_convertIdSerializer = qousx.oegne("ConvertIdResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_convertIdSerializer.yybsn(writer, (ambco)(object)value.wftto[i]);
						break;
					case qbgok.uytep:
						if (!((object)value.wftto[i] is tqnrx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Folder tags differ only in the element name given to krzfq. For example,
						// this tag writes a tqnrx entry as CopyFolderResponseMessage, while
						// qbgok.piyqy writes the same kind of object as
						// CreateFolderResponseMessage.
						_folderInfoSerializer = krzfq.buzcp("CopyFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_folderInfoSerializer.yybsn(writer, (tqnrx)(object)value.wftto[i]);
						break;
					case qbgok.omobe:
						if (!((object)value.wftto[i] is uwwon))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Same serializer type and entry type as the archive case; only the
						// element name passed here differs.
						_itemInfoSerializer = bapyr.tmhoc("CopyItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_itemInfoSerializer.yybsn(writer, (uwwon)(object)value.wftto[i]);
						break;
					case qbgok.ubjja:
						if (!((object)value.wftto[i] is vjvxa))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The create and get attachment cases both expect vjvxa and differ only in
						// this element name.
						_attachmentInfoSerializer = pfwph.gicvj("CreateAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_attachmentInfoSerializer.yybsn(writer, (vjvxa)(object)value.wftto[i]);
						break;
					case qbgok.hxmqd:
						if (!((object)value.wftto[i] is tqnrx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Path-based folder creation writes the same folder entry type as plain
						// folder creation, under its own element name.
						_folderInfoSerializer = krzfq.buzcp("CreateFolderPathResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_folderInfoSerializer.yybsn(writer, (tqnrx)(object)value.wftto[i]);
						break;
					case qbgok.piyqy:
						if (!((object)value.wftto[i] is tqnrx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_folderInfoSerializer = krzfq.buzcp("CreateFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_folderInfoSerializer.yybsn(writer, (tqnrx)(object)value.wftto[i]);
						break;
					case qbgok.qirny:
						if (!((object)value.wftto[i] is uwwon))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_itemInfoSerializer = bapyr.tmhoc("CreateItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_itemInfoSerializer.yybsn(writer, (uwwon)(object)value.wftto[i]);
						break;
					case qbgok.njpwj:
						if (!((object)value.wftto[i] is tqnrx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_folderInfoSerializer = krzfq.buzcp("CreateManagedFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_folderInfoSerializer.yybsn(writer, (tqnrx)(object)value.wftto[i]);
						break;
					case qbgok.tgkoz:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// This is another untyped case: any non-null entry is accepted and written
						// as CreateUserConfigurationResponseMessage.
						_responseMessageSerializer = wozau.yxrks("CreateUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.rzovd:
						if (!((object)value.wftto[i] is ctuqf))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Delete-attachment entries must be ctuqf rather than the vjvxa used by
						// the other attachment cases, so handing one in under this tag throws.
						_deleteAttachmentSerializer = plopg.kutno("DeleteAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_deleteAttachmentSerializer.yybsn(writer, (ctuqf)(object)value.wftto[i]);
						break;
					case qbgok.odpyk:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Folder deletion goes through the untyped wozau path, whereas the other
						// folder operations use krzfq with tqnrx entries.
						_responseMessageSerializer = wozau.yxrks("DeleteFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.iotwj:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("DeleteItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.scuit:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("DeleteUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.tqohm:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("EmptyFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.ljvuh:
						if (!((object)value.wftto[i] is htedf))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The expand entry must be htedf. Any other type, including null, throws
						// before anything is written for it.
						_expandDLSerializer = xcdyu.xngvu("ExpandDLResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_expandDLSerializer.yybsn(writer, (htedf)(object)value.wftto[i]);
						break;
					case qbgok.ybvro:
						if (!((object)value.wftto[i] is lodyg))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Export entries must be lodyg; the element name is fixed by this call.
						_exportItemsSerializer = meult.vmbon("ExportItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_exportItemsSerializer.yybsn(writer, (lodyg)(object)value.wftto[i]);
						break;
					case qbgok.pizfm:
						if (!((object)value.wftto[i] is fxhhf))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_findFolderSerializer = jywzj.uiwia("FindFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_findFolderSerializer.yybsn(writer, (fxhhf)(object)value.wftto[i]);
						break;
					case qbgok.vpnhq:
						if (!((object)value.wftto[i] is adrua))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Find-item and find-folder use separate serializers and separate entry
						// types (adrua and fxhhf), so swapping their tags throws.
						_findItemSerializer = httnx.qfjpm("FindItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_findItemSerializer.yybsn(writer, (adrua)(object)value.wftto[i]);
						break;
					case qbgok.hitnv:
						if (!((object)value.wftto[i] is jkfbo))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The element name here is the longest literal in the switch. Like the
						// others, it is written exactly as spelled, so editing it changes the XML
						// produced.
						_mailboxStatisticsSerializer = qellf.cendm("FindMailboxStatisticsByKeywordsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_mailboxStatisticsSerializer.yybsn(writer, (jkfbo)(object)value.wftto[i]);
						break;
					case qbgok.yiakn:
						if (!((object)value.wftto[i] is funbr))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// People search entries must be funbr and are written through the hstkt
						// serializer.
						_findPeopleSerializer = hstkt.axmbv("FindPeopleResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_findPeopleSerializer.yybsn(writer, (funbr)(object)value.wftto[i]);
						break;
					case qbgok.mtgzq:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("GetAppManifestsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.wnjhs:
						if (!((object)value.wftto[i] is vjvxa))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_attachmentInfoSerializer = pfwph.gicvj("GetAttachmentResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_attachmentInfoSerializer.yybsn(writer, (vjvxa)(object)value.wftto[i]);
						break;
					case qbgok.qgtmu:
						if (!((object)value.wftto[i] is pkpmb))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Client access token entries must be pkpmb.
						_clientAccessTokenSerializer = xzgmk.ygjcm("GetClientAccessTokenResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_clientAccessTokenSerializer.yybsn(writer, (pkpmb)(object)value.wftto[i]);
						break;
					case qbgok.lxfpf:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("GetClientExtensionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.eyczf:
						if (!((object)value.wftto[i] is ptimg))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Conversation-item entries must be ptimg.
						_conversationItemsSerializer = xhanv.unkda("GetConversationItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_conversationItemsSerializer.yybsn(writer, (ptimg)(object)value.wftto[i]);
						break;
					case qbgok.pzwdl:
						if (!((object)value.wftto[i] is mkkyv))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_discoverySearchConfigurationSerializer = vovrm.kmvny("GetDiscoverySearchConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_discoverySearchConfigurationSerializer.yybsn(writer, (mkkyv)(object)value.wftto[i]);
						break;
					case qbgok.tnmta:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("GetEncryptionConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.quprd:
						if (!((object)value.wftto[i] is pngql))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The polling events case expects pngql entries. The streaming events case
						// further down expects qrpnd and uses a different serializer.
						_eventsSerializer = orwnr.uxbos("GetEventsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_eventsSerializer.yybsn(writer, (pngql)(object)value.wftto[i]);
						break;
					case qbgok.sgzlh:
						if (!((object)value.wftto[i] is tqnrx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_folderInfoSerializer = krzfq.buzcp("GetFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_folderInfoSerializer.yybsn(writer, (tqnrx)(object)value.wftto[i]);
						break;
					case qbgok.rcmar:
						if (!((object)value.wftto[i] is upnan))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The get and set hold cases use different serializers and entry types
						// (upnan here, hoqhq later).
						_getHoldOnMailboxesSerializer = vulwf.ddsxh("GetHoldOnMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_getHoldOnMailboxesSerializer.yybsn(writer, (upnan)(object)value.wftto[i]);
						break;
					case qbgok.jxttw:
						if (!((object)value.wftto[i] is uwwon))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Get-item shares bapyr and the uwwon entry type with the other item
						// cases; only the element name differs.
						_itemInfoSerializer = bapyr.tmhoc("GetItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_itemInfoSerializer.yybsn(writer, (uwwon)(object)value.wftto[i]);
						break;
					case qbgok.rmhts:
						if (!((object)value.wftto[i] is rsluu))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The non-indexable details and statistics cases use separate types (rsluu
						// and nugyj) despite the similar element names.
						_nonIndexableItemDetailsSerializer = ccjse.deuim("GetNonIndexableItemDetailsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_nonIndexableItemDetailsSerializer.yybsn(writer, (rsluu)(object)value.wftto[i]);
						break;
					case qbgok.uuvix:
						if (!((object)value.wftto[i] is nugyj))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_nonIndexableItemStatisticsSerializer = jvhkq.ukktp("GetNonIndexableItemStatisticsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_nonIndexableItemStatisticsSerializer.yybsn(writer, (nugyj)(object)value.wftto[i]);
						break;
					case qbgok.gibqq:
						if (!((object)value.wftto[i] is vkuns))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Unlike most names in this switch, this one has no Message suffix. The
						// literal is written as given, so adding a suffix would change the element
						// in the output.
						_passwordExpirationSerializer = ltqfu.kbony("GetPasswordExpirationDateResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_passwordExpirationSerializer.yybsn(writer, (vkuns)(object)value.wftto[i]);
						break;
					case qbgok.afrqh:
						if (!((object)value.wftto[i] is sffys))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Persona entries must be sffys.
						_personaSerializer = ngtey.nyuxc("GetPersonaResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_personaSerializer.yybsn(writer, (sffys)(object)value.wftto[i]);
						break;
					case qbgok.ekqsg:
						if (!((object)value.wftto[i] is ubihf))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Another name without the Message suffix, written exactly as spelled,
						// like the room-list and rooms names below.
						_remindersSerializer = orydo.qlfya("GetRemindersResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_remindersSerializer.yybsn(writer, (ubihf)(object)value.wftto[i]);
						break;
					case qbgok.rlcxe:
						if (!((object)value.wftto[i] is whoch))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Room list entries must be whoch, a type distinct from the dekwd used for
						// rooms in the next case.
						_roomListsSerializer = mnmok.npfgu("GetRoomListsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_roomListsSerializer.yybsn(writer, (whoch)(object)value.wftto[i]);
						break;
					case qbgok.ecmvc:
						if (!((object)value.wftto[i] is dekwd))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_roomsSerializer = lnqia.yctvz("GetRoomsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_roomsSerializer.yybsn(writer, (dekwd)(object)value.wftto[i]);
						break;
					case qbgok.edkbz:
						if (!((object)value.wftto[i] is nrslg))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Searchable-mailbox entries must be nrslg, which is distinct from the
						// oqvdr used by the mailbox search case.
						_searchableMailboxesSerializer = xwdeu.atahr("GetSearchableMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_searchableMailboxesSerializer.yybsn(writer, (nrslg)(object)value.wftto[i]);
						break;
					case qbgok.bcdqw:
						if (!((object)value.wftto[i] is jknmi))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Time zone entries must be jknmi.
						_serverTimeZonesSerializer = ebbmd.hiebq("GetServerTimeZonesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_serverTimeZonesSerializer.yybsn(writer, (jknmi)(object)value.wftto[i]);
						break;
					case qbgok.imayu:
						if (!((object)value.wftto[i] is atwfr))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Get-sharing-folder uses atwfr, while refresh-sharing-folder further down
						// uses umcxt.
						_sharingFolderSerializer = yymlf.lpnei("GetSharingFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_sharingFolderSerializer.yybsn(writer, (atwfr)(object)value.wftto[i]);
						break;
					case qbgok.uvwfg:
						if (!((object)value.wftto[i] is orhld))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Sharing metadata entries must be orhld.
						_sharingMetadataSerializer = xsxvf.ehqfv("GetSharingMetadataResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_sharingMetadataSerializer.yybsn(writer, (orhld)(object)value.wftto[i]);
						break;
					case qbgok.ybasl:
						if (!((object)value.wftto[i] is qrpnd))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Streaming events use qrpnd and the slyjz serializer, separate from the
						// polling events case above.
						_streamingEventsSerializer = slyjz.eyagl("GetStreamingEventsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_streamingEventsSerializer.yybsn(writer, (qrpnd)(object)value.wftto[i]);
						break;
					case qbgok.tqwhk:
						if (!((object)value.wftto[i] is vfvta))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Reading a user configuration is typed (vfvta), while creating, deleting
						// and updating one go through the untyped wozau path.
						_userConfigurationSerializer = xxlgz.qlcam("GetUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_userConfigurationSerializer.yybsn(writer, (vfvta)(object)value.wftto[i]);
						break;
					case qbgok.kldso:
						if (!((object)value.wftto[i] is oorxu))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// User photo entries must be oorxu.
						_userPhotoSerializer = xlcfr.xwhfp("GetUserPhotoResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_userPhotoSerializer.yybsn(writer, (oorxu)(object)value.wftto[i]);
						break;
					case qbgok.btvey:
						if (!((object)value.wftto[i] is ckbkm))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Retention policy tag entries must be ckbkm.
						_retentionPolicyTagsSerializer = fphtb.rzguw("GetUserRetentionPolicyTagsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_retentionPolicyTagsSerializer.yybsn(writer, (ckbkm)(object)value.wftto[i]);
						break;
					case qbgok.xdahz:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// An untyped case: any non-null entry is written under this name by the
						// shared wozau serializer.
						_responseMessageSerializer = wozau.yxrks("MarkAllItemsAsReadResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.xizds:
						if (!((object)value.wftto[i] is rxypx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Junk-marking entries must be rxypx.
						_markAsJunkSerializer = tnmvl.gpfww("MarkAsJunkResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_markAsJunkSerializer.yybsn(writer, (rxypx)(object)value.wftto[i]);
						break;
					case qbgok.qirov:
						if (!((object)value.wftto[i] is tqnrx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Moving a folder writes a tqnrx entry under its own element name through
						// krzfq, like the other folder cases.
						_folderInfoSerializer = krzfq.buzcp("MoveFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_folderInfoSerializer.yybsn(writer, (tqnrx)(object)value.wftto[i]);
						break;
					case qbgok.eldfl:
						if (!((object)value.wftto[i] is uwwon))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Moving an item shares bapyr and uwwon with the other item cases.
						_itemInfoSerializer = bapyr.tmhoc("MoveItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_itemInfoSerializer.yybsn(writer, (uwwon)(object)value.wftto[i]);
						break;
					case qbgok.hwnnm:
						if (!((object)value.wftto[i] is wdvqi))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Another name without the Message suffix; the reminder action entry must
						// be wdvqi.
						_reminderActionSerializer = iswht.nusxg("PerformReminderActionResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_reminderActionSerializer.yybsn(writer, (wdvqi)(object)value.wftto[i]);
						break;
					case qbgok.anuhh:
						if (!((object)value.wftto[i] is umcxt))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Refresh-sharing-folder entries must be umcxt.
						_refreshSharingFolderSerializer = xbxni.iqmiw("RefreshSharingFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_refreshSharingFolderSerializer.yybsn(writer, (umcxt)(object)value.wftto[i]);
						break;
					case qbgok.lwfef:
						if (!((object)value.wftto[i] is ydqwe))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Name resolution entries must be ydqwe.
						_resolveNamesSerializer = svssj.ovmwe("ResolveNamesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_resolveNamesSerializer.yybsn(writer, (ydqwe)(object)value.wftto[i]);
						break;
					case qbgok.jjuag:
						if (!((object)value.wftto[i] is oqvdr))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Mailbox search entries must be oqvdr.
						_searchMailboxesSerializer = rmjtg.yyodj("SearchMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_searchMailboxesSerializer.yybsn(writer, (oqvdr)(object)value.wftto[i]);
						break;
					case qbgok.plvhq:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Sending an item is untyped: any non-null entry goes through wozau under
						// this name.
						_responseMessageSerializer = wozau.yxrks("SendItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.hjzga:
						if (!((object)value.wftto[i] is ugita))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Notification entries must be ugita.
						_sendNotificationSerializer = dqhwb.ecreh("SendNotificationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_sendNotificationSerializer.yybsn(writer, (ugita)(object)value.wftto[i]);
						break;
					case qbgok.vxsfo:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The set-client-extension case mirrors the untyped get-client-extension
						// case and differs only in the element name.
						_responseMessageSerializer = wozau.yxrks("SetClientExtensionResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.syiss:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("SetEncryptionConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.jkuud:
						if (!((object)value.wftto[i] is hoqhq))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Set-hold entries must be hoqhq, not the upnan accepted by the get-hold
						// case.
						_setHoldOnMailboxesSerializer = qexjx.qrzhw("SetHoldOnMailboxesResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_setHoldOnMailboxesSerializer.yybsn(writer, (hoqhq)(object)value.wftto[i]);
						break;
					case qbgok.qraji:
						if (!((object)value.wftto[i] is nmnvq))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Subscription entries must be nmnvq, while unsubscription further down is
						// untyped.
						_subscribeSerializer = phidh.hozit("SubscribeResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_subscribeSerializer.yybsn(writer, (nmnvq)(object)value.wftto[i]);
						break;
					case qbgok.xxmox:
						if (!((object)value.wftto[i] is zqgqo))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// The hierarchy sync (zqgqo) and item sync (ojywn) cases have separate
						// entry types and serializers.
						_syncFolderHierarchySerializer = znqmn.ynhew("SyncFolderHierarchyResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_syncFolderHierarchySerializer.yybsn(writer, (zqgqo)(object)value.wftto[i]);
						break;
					case qbgok.xvnkf:
						if (!((object)value.wftto[i] is ojywn))
							throw new System.InvalidOperationException("Element name does not match its type.");
						_syncFolderItemsSerializer = ljcbg.kfnon("SyncFolderItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_syncFolderItemsSerializer.yybsn(writer, (ojywn)(object)value.wftto[i]);
						break;
					case qbgok.qbnjg:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Unsubscribing accepts any non-null entry, unlike subscribing.
						_responseMessageSerializer = wozau.yxrks("UnsubscribeResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.mcfry:
						if (!((object)value.wftto[i] is tqnrx))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Updating a folder uses the same krzfq serializer and tqnrx type as the
						// other folder cases.
						_folderInfoSerializer = krzfq.buzcp("UpdateFolderResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_folderInfoSerializer.yybsn(writer, (tqnrx)(object)value.wftto[i]);
						break;
					case qbgok.ynedh:
						if (!((object)value.wftto[i] is dlpgy))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Recoverable-item updates expect dlpgy entries and use their own
						// serializer, separate from the plain update-item case.
						_updateItemInRecoverableItemsSerializer = jbebi.itbby("UpdateItemInRecoverableItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_updateItemInRecoverableItemsSerializer.yybsn(writer, (dlpgy)(object)value.wftto[i]);
						break;
					case qbgok.bcepp:
						if (!((object)value.wftto[i] is oablw))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Updating an item uses oablw with raxxw, not uwwon with bapyr. An entry
						// built for the other item cases therefore throws under this tag.
						_updateItemSerializer = raxxw.qmldf("UpdateItemResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_updateItemSerializer.yybsn(writer, (oablw)(object)value.wftto[i]);
						break;
					case qbgok.loeue:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Mailbox association updates are untyped, written through wozau under
						// this name.
						_responseMessageSerializer = wozau.yxrks("UpdateMailboxAssociationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.aydje:
						if (value.wftto[i] == null)
							throw new System.InvalidOperationException("Element name does not match its type.");
						_responseMessageSerializer = wozau.yxrks("UpdateUserConfigurationResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_responseMessageSerializer.yybsn(writer, value.wftto[i]);
						break;
					case qbgok.ybyil:
						if (!((object)value.wftto[i] is ijkji))
							throw new System.InvalidOperationException("Element name does not match its type.");
						// Upload entries must be ijkji. This is the last case, and any tag after
						// it in the enum falls through to the silent skip.
						_uploadItemsSerializer = mfyjr.gjvri("UploadItemsResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
						_uploadItemsSerializer.yybsn(writer, (ijkji)(object)value.wftto[i]);
						break;
					}
				}
			}
			// The end tag is written only when the matching start tag was, because this test
			// repeats the one at the top of the method.
			if (roqst != null)
				writer.WriteEndElement();
		}
	}
}
