/*
 * Reads the response-message part of an EWS reply from an XmlReader into model objects, with one
 * serializer class for each level of nesting. HKN and UKN handle two outer types by passing every
 * element to a shared RKN. RKN sends a ResponseMessages element to KKN. KKN walks that element's
 * children and picks a per-message serializer by local element name. Every class is obtained
 * through GetInstance, which looks the instance up in SerializerStore by local name and builds and
 * registers a new one only when the lookup gives null. Each DeserializeInternalX runs the same
 * loop: act on the current node, pass it to IgnoreUnknownElement when the base class's
 * unknownNodeFlag is set, then advance with GetNextElement until that returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	/// <summary>
	/// Fills an NFX from the children of one element, keeping two parallel arrays. Each recognised
	/// child name picks a message serializer. The parsed value goes into Items, and that name's
	/// ItemsChoiceType4 tag goes into ItemsElementName at the same index. A child whose name has no
	/// case adds nothing to either array.
	/// </summary>
	internal class KKN : EwsSerializerBaseX<NFX>
	{
		/// <summary>
		/// Each field below holds the serializer that a case in DeserializeInternalX most recently
		/// fetched. Every case overwrites its field just before using it and reads it only inside
		/// that case, so no case depends on a value left by another. IM serves sixteen element
		/// names, all of them plain response messages such as DeleteFolderResponseMessage and
		/// SendItemResponseMessage.
		/// </summary>
		IM responseMessageSerializer;
		TVN findPeopleSerializer;
		HTN nonIndexableItemStatisticsSerializer;
		HAN passwordExpirationDateSerializer;
		PON remindersSerializer;
		YON roomListsSerializer;
		/// <summary>
		/// LVN is shared by the ArchiveItem, CopyItem, CreateItem, GetItem and MoveItem response
		/// messages, each fetched under its own element name.
		/// </summary>
		LVN itemInfoSerializer;
		MM convertIdSerializer;
		/// <summary>
		/// UVN is shared by the CopyFolder, CreateFolderPath, CreateFolder, CreateManagedFolder,
		/// GetFolder, MoveFolder and UpdateFolder response messages.
		/// </summary>
		UVN folderInfoSerializer;
		/// <summary>
		/// JVN is shared by CreateAttachmentResponseMessage and GetAttachmentResponseMessage.
		/// DeleteAttachmentResponseMessage uses WVN instead.
		/// </summary>
		JVN attachmentInfoSerializer;
		WVN deleteAttachmentSerializer;
		ZLN expandDLSerializer;
		BVN exportItemsSerializer;
		RVN findFolderSerializer;
		/// <summary>
		/// FAN handles only FindItemResponseMessage. FindFolderResponseMessage uses RVN, and
		/// FindPeopleResponseMessage uses TVN.
		/// </summary>
		FAN findItemSerializer;
		JXN mailboxStatisticsSerializer;
		PAN clientAccessTokenSerializer;
		JI conversationItemsSerializer;
		ETN discoverySearchConfigurationSerializer;
		PLN getEventsSerializer;
		PTN getHoldOnMailboxesSerializer;
		ATN nonIndexableItemDetailsSerializer;
		NVN personaSerializer;
		FON roomsSerializer;
		WXN searchableMailboxesSerializer;		
		FLN serverTimeZonesSerializer;
		XWN sharingFolderSerializer;
		WWN sharingMetadataSerializer;
		GLN streamingEventsSerializer;		
		SON userConfigurationSerializer;
		OY userPhotoSerializer;
		WY retentionPolicyTagsSerializer;
		SQ markAsJunkSerializer;
		GON reminderActionSerializer;
		OWN refreshSharingFolderSerializer;
		UAN resolveNamesSerializer;
		ZTN searchMailboxesSerializer;
		KLN sendNotificationSerializer;
		BTN setHoldOnMailboxesSerializer;
		ELN subscribeSerializer;
		DJN syncFolderHierarchySerializer;
		ZWN syncFolderItemsSerializer;
		/// <summary>
		/// AVN serves UpdateItemInRecoverableItemsResponseMessage and is separate from KVN, which
		/// serves UpdateItemResponseMessage.
		/// </summary>
		AVN updateItemInRecoverableItemsSerializer;
		KVN updateItemSerializer;
		CVN uploadItemsSerializer;

		/// <summary>
		/// The local name goes unchanged to the base class. No serializer fields are filled here,
		/// because each case fetches its own serializer when its element is met.
		/// </summary>
		public KKN(string localName) : base(localName)
		{
		}

		/// <summary>
		/// Lookup-or-create: SerializerStore.Get is asked for a KKN under localName, and a new KKN
		/// is built and registered with SerializerStore.Add only when that lookup returns null. RKN
		/// calls this with "ResponseMessages".
		/// </summary>
		public static KKN GetInstance(string localName)
		{
			KKN instance = SerializerStore.Get<KKN>(localName);
			if (instance == null)
			{
				instance = new KKN(localName);
				SerializerStore.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Appends to what the instance already holds rather than replacing it. Both arrays are
		/// copied into local lists first, the loop adds to those lists, and only at the end are
		/// they written back. Example: Items holds one value tagged CreateItemResponseMessage, and
		/// the XML contains FindItemResponseMessage then GetItemResponseMessage. The result is
		/// three values, with tags CreateItemResponseMessage, FindItemResponseMessage and
		/// GetItemResponseMessage in that order.
		/// </summary>
		public override void DeserializeInternalX(global::System.Xml.XmlReader xmlReader, NFX instance)
		{
			// When ReadNull reports true, the current node is passed to IgnoreUnknownElement. The
			// loop below still runs afterwards.
			if (ReadNull(xmlReader))
			{
				IgnoreUnknownElement(xmlReader);
			}//end if

			// new List<GXX>(instance.Items) copies the elements, so the instance's own array is
			// untouched until the assignments at the end. If a nested serializer throws part-way
			// through, the instance keeps its earlier arrays.
			List<GXX> valueList;
			if (instance.Items == null)
			{
				valueList = new List<GXX>();
			}
			else
			{
				valueList = new List<GXX>(instance.Items);
			}//end if
			// The tag list is built the same way and must stay the same length as valueList. Each
			// case adds exactly one entry to each list, the value first and the tag second.
			List<ItemsChoiceType4> itemsList;
			if (instance.ItemsElementName == null)
			{
				itemsList = new List<ItemsChoiceType4>();
			}
			else
			{
				itemsList = new List<ItemsChoiceType4>(instance.ItemsElementName);
			}//end if

			// isEmpty holds GetNextElement's result, and the loop repeats while it is true.
			// Because this is a do-while, the body always runs at least once, on whatever node the
			// reader is already on.
			bool isEmpty;
			do
			{
				// Only element and attribute nodes are matched by name. Any other node type skips
				// the switch and goes straight to the unknown-node check and the advance.
				if (xmlReader.NodeType == global::System.Xml.XmlNodeType.Element || xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					// Matching uses LocalName, which leaves out any namespace prefix, and a C#
					// string switch compares case-sensitively. A child is recognised only if its
					// local name matches a label exactly. The order of the cases has no effect on
					// matching; the output order follows document order.
					switch (xmlReader.LocalName)
					{
						
						#region Member 'DeleteUserConfigurationResponseMessage'	
						// Every case follows the same four steps. It fetches the serializer for
						// this element name, parses a reader that ReadSubtree limits to this
						// element and its descendants, calls EatElement on the outer reader with
						// the same name, then records the choice tag. Keeping this order preserves
						// the index pairing of the two lists.
						case "DeleteUserConfigurationResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("DeleteUserConfigurationResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "DeleteUserConfigurationResponseMessage");
								itemsList.Add(ItemsChoiceType4.DeleteUserConfigurationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'FindPeopleResponseMessage'	
						// TVN is used only for FindPeopleResponseMessage, so the
						// findPeopleSerializer field is touched nowhere else.
						case "FindPeopleResponseMessage":
							{
								findPeopleSerializer = TVN.GetInstance("FindPeopleResponseMessage");
								valueList.Add(findPeopleSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "FindPeopleResponseMessage");
								itemsList.Add(ItemsChoiceType4.FindPeopleResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetNonIndexableItemStatisticsResponseMessage'	
						case "GetNonIndexableItemStatisticsResponseMessage":
							{
								nonIndexableItemStatisticsSerializer = HTN.GetInstance("GetNonIndexableItemStatisticsResponseMessage");
								valueList.Add(nonIndexableItemStatisticsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetNonIndexableItemStatisticsResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetPasswordExpirationDateResponse'	
						// This name and the next two end in Response rather than ResponseMessage.
						// The label and the ItemsChoiceType4 member must both spell the element
						// name exactly as it appears in the XML.
						case "GetPasswordExpirationDateResponse":
							{
								passwordExpirationDateSerializer = HAN.GetInstance("GetPasswordExpirationDateResponse");
								valueList.Add(passwordExpirationDateSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetPasswordExpirationDateResponse");
								itemsList.Add(ItemsChoiceType4.GetPasswordExpirationDateResponse);
								break;
							}//end Member

						#endregion

						#region Member 'GetRemindersResponse'	
						case "GetRemindersResponse":
							{
								remindersSerializer = PON.GetInstance("GetRemindersResponse");
								valueList.Add(remindersSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetRemindersResponse");
								itemsList.Add(ItemsChoiceType4.GetRemindersResponse);
								break;
							}//end Member

						#endregion

						#region Member 'GetRoomListsResponse'	
						case "GetRoomListsResponse":
							{
								roomListsSerializer = YON.GetInstance("GetRoomListsResponse");
								valueList.Add(roomListsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetRoomListsResponse");
								itemsList.Add(ItemsChoiceType4.GetRoomListsResponse);
								break;
							}//end Member

						#endregion

						#region Member 'ArchiveItemResponseMessage'	
						// This is the first of the LVN cases. The same serializer type also serves
						// the CopyItem, CreateItem, GetItem and MoveItem cases, so the tag
						// recorded after it is what tells these results apart.
						case "ArchiveItemResponseMessage":
							{
								itemInfoSerializer = LVN.GetInstance("ArchiveItemResponseMessage");
								valueList.Add(itemInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "ArchiveItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.ArchiveItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'ConvertIdResponseMessage'	
						// MM appears only in this case.
						case "ConvertIdResponseMessage":
							{
								convertIdSerializer = MM.GetInstance("ConvertIdResponseMessage");
								valueList.Add(convertIdSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "ConvertIdResponseMessage");
								itemsList.Add(ItemsChoiceType4.ConvertIdResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CopyFolderResponseMessage'	
						// This is the first UVN case. Six other folder responses reuse the same
						// serializer type under their own element names.
						case "CopyFolderResponseMessage":
							{
								folderInfoSerializer = UVN.GetInstance("CopyFolderResponseMessage");
								valueList.Add(folderInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CopyFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.CopyFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CopyItemResponseMessage'	
						case "CopyItemResponseMessage":
							{
								itemInfoSerializer = LVN.GetInstance("CopyItemResponseMessage");
								valueList.Add(itemInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CopyItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.CopyItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CreateAttachmentResponseMessage'	
						// JVN also serves GetAttachmentResponseMessage further down, so
						// ItemsElementName is the only way to tell a created attachment from a
						// fetched one.
						case "CreateAttachmentResponseMessage":
							{
								attachmentInfoSerializer = JVN.GetInstance("CreateAttachmentResponseMessage");
								valueList.Add(attachmentInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CreateAttachmentResponseMessage");
								itemsList.Add(ItemsChoiceType4.CreateAttachmentResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CreateFolderPathResponseMessage'	
						case "CreateFolderPathResponseMessage":
							{
								folderInfoSerializer = UVN.GetInstance("CreateFolderPathResponseMessage");
								valueList.Add(folderInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CreateFolderPathResponseMessage");
								itemsList.Add(ItemsChoiceType4.CreateFolderPathResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CreateFolderResponseMessage'	
						case "CreateFolderResponseMessage":
							{
								folderInfoSerializer = UVN.GetInstance("CreateFolderResponseMessage");
								valueList.Add(folderInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CreateFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.CreateFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CreateItemResponseMessage'	
						case "CreateItemResponseMessage":
							{
								itemInfoSerializer = LVN.GetInstance("CreateItemResponseMessage");
								valueList.Add(itemInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CreateItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.CreateItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CreateManagedFolderResponseMessage'	
						case "CreateManagedFolderResponseMessage":
							{
								folderInfoSerializer = UVN.GetInstance("CreateManagedFolderResponseMessage");
								valueList.Add(folderInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CreateManagedFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.CreateManagedFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'CreateUserConfigurationResponseMessage'	
						case "CreateUserConfigurationResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("CreateUserConfigurationResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "CreateUserConfigurationResponseMessage");
								itemsList.Add(ItemsChoiceType4.CreateUserConfigurationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'DeleteAttachmentResponseMessage'	
						// Deleting an attachment uses WVN, not the JVN type used for creating and
						// getting attachments.
						case "DeleteAttachmentResponseMessage":
							{
								deleteAttachmentSerializer = WVN.GetInstance("DeleteAttachmentResponseMessage");
								valueList.Add(deleteAttachmentSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "DeleteAttachmentResponseMessage");
								itemsList.Add(ItemsChoiceType4.DeleteAttachmentResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'DeleteFolderResponseMessage'	
						// IM again: DeleteFolder, DeleteItem and EmptyFolder all produce values of
						// the same serializer type, told apart only by their tags.
						case "DeleteFolderResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("DeleteFolderResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "DeleteFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.DeleteFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'DeleteItemResponseMessage'	
						case "DeleteItemResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("DeleteItemResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "DeleteItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.DeleteItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'EmptyFolderResponseMessage'	
						case "EmptyFolderResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("EmptyFolderResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "EmptyFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.EmptyFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'ExpandDLResponseMessage'	
						// ZLN appears only in this case.
						case "ExpandDLResponseMessage":
							{
								expandDLSerializer = ZLN.GetInstance("ExpandDLResponseMessage");
								valueList.Add(expandDLSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "ExpandDLResponseMessage");
								itemsList.Add(ItemsChoiceType4.ExpandDLResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'ExportItemsResponseMessage'	
						case "ExportItemsResponseMessage":
							{
								exportItemsSerializer = BVN.GetInstance("ExportItemsResponseMessage");
								valueList.Add(exportItemsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "ExportItemsResponseMessage");
								itemsList.Add(ItemsChoiceType4.ExportItemsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'FindFolderResponseMessage'	
						case "FindFolderResponseMessage":
							{
								findFolderSerializer = RVN.GetInstance("FindFolderResponseMessage");
								valueList.Add(findFolderSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "FindFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.FindFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'FindItemResponseMessage'	
						// FindItemResponseMessage uses FAN. Although its name resembles
						// FindFolderResponseMessage above, the two go through different serializer
						// types.
						case "FindItemResponseMessage":
							{
								findItemSerializer = FAN.GetInstance("FindItemResponseMessage");
								valueList.Add(findItemSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "FindItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.FindItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'FindMailboxStatisticsByKeywordsResponseMessage'	
						case "FindMailboxStatisticsByKeywordsResponseMessage":
							{
								mailboxStatisticsSerializer = JXN.GetInstance("FindMailboxStatisticsByKeywordsResponseMessage");
								valueList.Add(mailboxStatisticsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "FindMailboxStatisticsByKeywordsResponseMessage");
								itemsList.Add(ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetAppManifestsResponseMessage'	
						// GetAppManifestsResponseMessage is parsed with the general IM serializer
						// rather than a dedicated type.
						case "GetAppManifestsResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("GetAppManifestsResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetAppManifestsResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetAppManifestsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetAttachmentResponseMessage'	
						case "GetAttachmentResponseMessage":
							{
								attachmentInfoSerializer = JVN.GetInstance("GetAttachmentResponseMessage");
								valueList.Add(attachmentInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetAttachmentResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetAttachmentResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetClientAccessTokenResponseMessage'	
						case "GetClientAccessTokenResponseMessage":
							{
								clientAccessTokenSerializer = PAN.GetInstance("GetClientAccessTokenResponseMessage");
								valueList.Add(clientAccessTokenSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetClientAccessTokenResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetClientAccessTokenResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetClientExtensionResponseMessage'	
						case "GetClientExtensionResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("GetClientExtensionResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetClientExtensionResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetClientExtensionResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetConversationItemsResponseMessage'	
						// JI appears only in this case.
						case "GetConversationItemsResponseMessage":
							{
								conversationItemsSerializer = JI.GetInstance("GetConversationItemsResponseMessage");
								valueList.Add(conversationItemsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetConversationItemsResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetConversationItemsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetDiscoverySearchConfigurationResponseMessage'	
						case "GetDiscoverySearchConfigurationResponseMessage":
							{
								discoverySearchConfigurationSerializer = ETN.GetInstance("GetDiscoverySearchConfigurationResponseMessage");
								valueList.Add(discoverySearchConfigurationSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetDiscoverySearchConfigurationResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetEncryptionConfigurationResponseMessage'	
						case "GetEncryptionConfigurationResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("GetEncryptionConfigurationResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetEncryptionConfigurationResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetEncryptionConfigurationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetEventsResponseMessage'	
						case "GetEventsResponseMessage":
							{
								getEventsSerializer = PLN.GetInstance("GetEventsResponseMessage");
								valueList.Add(getEventsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetEventsResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetEventsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetFolderResponseMessage'	
						// GetFolderResponseMessage shares UVN with the folder create, copy, move
						// and update cases.
						case "GetFolderResponseMessage":
							{
								folderInfoSerializer = UVN.GetInstance("GetFolderResponseMessage");
								valueList.Add(folderInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetHoldOnMailboxesResponseMessage'	
						case "GetHoldOnMailboxesResponseMessage":
							{
								getHoldOnMailboxesSerializer = PTN.GetInstance("GetHoldOnMailboxesResponseMessage");
								valueList.Add(getHoldOnMailboxesSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetHoldOnMailboxesResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetHoldOnMailboxesResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetItemResponseMessage'	
						// GetItemResponseMessage shares LVN with the other item cases.
						case "GetItemResponseMessage":
							{
								itemInfoSerializer = LVN.GetInstance("GetItemResponseMessage");
								valueList.Add(itemInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetNonIndexableItemDetailsResponseMessage'	
						case "GetNonIndexableItemDetailsResponseMessage":
							{
								nonIndexableItemDetailsSerializer = ATN.GetInstance("GetNonIndexableItemDetailsResponseMessage");
								valueList.Add(nonIndexableItemDetailsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetNonIndexableItemDetailsResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetPersonaResponseMessage'	
						case "GetPersonaResponseMessage":
							{
								personaSerializer = NVN.GetInstance("GetPersonaResponseMessage");
								valueList.Add(personaSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetPersonaResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetPersonaResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'ApplyConversationActionResponseMessage'	
						// ApplyConversationActionResponseMessage sits out of alphabetical order. A
						// string switch matches on value, so its position changes nothing.
						case "ApplyConversationActionResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("ApplyConversationActionResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "ApplyConversationActionResponseMessage");
								itemsList.Add(ItemsChoiceType4.ApplyConversationActionResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetRoomsResponse'	
						// This name ends in Response, like GetRoomListsResponse above, and uses
						// FON rather than YON.
						case "GetRoomsResponse":
							{
								roomsSerializer = FON.GetInstance("GetRoomsResponse");
								valueList.Add(roomsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetRoomsResponse");
								itemsList.Add(ItemsChoiceType4.GetRoomsResponse);
								break;
							}//end Member

						#endregion

						#region Member 'GetSearchableMailboxesResponseMessage'	
						case "GetSearchableMailboxesResponseMessage":
							{
								searchableMailboxesSerializer = WXN.GetInstance("GetSearchableMailboxesResponseMessage");
								valueList.Add(searchableMailboxesSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetSearchableMailboxesResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetSearchableMailboxesResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetServerTimeZonesResponseMessage'	
						case "GetServerTimeZonesResponseMessage":
							{
								serverTimeZonesSerializer = FLN.GetInstance("GetServerTimeZonesResponseMessage");
								valueList.Add(serverTimeZonesSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetServerTimeZonesResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetServerTimeZonesResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetSharingFolderResponseMessage'	
						case "GetSharingFolderResponseMessage":
							{
								sharingFolderSerializer = XWN.GetInstance("GetSharingFolderResponseMessage");
								valueList.Add(sharingFolderSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetSharingFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetSharingFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetSharingMetadataResponseMessage'	
						case "GetSharingMetadataResponseMessage":
							{
								sharingMetadataSerializer = WWN.GetInstance("GetSharingMetadataResponseMessage");
								valueList.Add(sharingMetadataSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetSharingMetadataResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetSharingMetadataResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetStreamingEventsResponseMessage'	
						// GLN appears only in this case.
						case "GetStreamingEventsResponseMessage":
							{
								streamingEventsSerializer = GLN.GetInstance("GetStreamingEventsResponseMessage");
								valueList.Add(streamingEventsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetStreamingEventsResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetStreamingEventsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetUserConfigurationResponseMessage'	
						case "GetUserConfigurationResponseMessage":
							{
								userConfigurationSerializer = SON.GetInstance("GetUserConfigurationResponseMessage");
								valueList.Add(userConfigurationSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetUserConfigurationResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetUserConfigurationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetUserPhotoResponseMessage'	
						case "GetUserPhotoResponseMessage":
							{
								userPhotoSerializer = OY.GetInstance("GetUserPhotoResponseMessage");
								valueList.Add(userPhotoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetUserPhotoResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetUserPhotoResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'GetUserRetentionPolicyTagsResponseMessage'	
						case "GetUserRetentionPolicyTagsResponseMessage":
							{
								retentionPolicyTagsSerializer = WY.GetInstance("GetUserRetentionPolicyTagsResponseMessage");
								valueList.Add(retentionPolicyTagsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "GetUserRetentionPolicyTagsResponseMessage");
								itemsList.Add(ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'MarkAllItemsAsReadResponseMessage'	
						// MarkAllItemsAsReadResponseMessage uses IM, while
						// MarkAsJunkResponseMessage just below uses its own SQ type.
						case "MarkAllItemsAsReadResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("MarkAllItemsAsReadResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "MarkAllItemsAsReadResponseMessage");
								itemsList.Add(ItemsChoiceType4.MarkAllItemsAsReadResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'MarkAsJunkResponseMessage'	
						case "MarkAsJunkResponseMessage":
							{
								markAsJunkSerializer = SQ.GetInstance("MarkAsJunkResponseMessage");
								valueList.Add(markAsJunkSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "MarkAsJunkResponseMessage");
								itemsList.Add(ItemsChoiceType4.MarkAsJunkResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'MoveFolderResponseMessage'	
						case "MoveFolderResponseMessage":
							{
								folderInfoSerializer = UVN.GetInstance("MoveFolderResponseMessage");
								valueList.Add(folderInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "MoveFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.MoveFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'MoveItemResponseMessage'	
						case "MoveItemResponseMessage":
							{
								itemInfoSerializer = LVN.GetInstance("MoveItemResponseMessage");
								valueList.Add(itemInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "MoveItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.MoveItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'PerformReminderActionResponse'	
						// PerformReminderActionResponse lacks the Message suffix and pairs with
						// GetRemindersResponse, though the two use different serializers (GON and
						// PON).
						case "PerformReminderActionResponse":
							{
								reminderActionSerializer = GON.GetInstance("PerformReminderActionResponse");
								valueList.Add(reminderActionSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "PerformReminderActionResponse");
								itemsList.Add(ItemsChoiceType4.PerformReminderActionResponse);
								break;
							}//end Member

						#endregion

						#region Member 'RefreshSharingFolderResponseMessage'	
						case "RefreshSharingFolderResponseMessage":
							{
								refreshSharingFolderSerializer = OWN.GetInstance("RefreshSharingFolderResponseMessage");
								valueList.Add(refreshSharingFolderSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "RefreshSharingFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.RefreshSharingFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'ResolveNamesResponseMessage'	
						case "ResolveNamesResponseMessage":
							{
								resolveNamesSerializer = UAN.GetInstance("ResolveNamesResponseMessage");
								valueList.Add(resolveNamesSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "ResolveNamesResponseMessage");
								itemsList.Add(ItemsChoiceType4.ResolveNamesResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SearchMailboxesResponseMessage'	
						case "SearchMailboxesResponseMessage":
							{
								searchMailboxesSerializer = ZTN.GetInstance("SearchMailboxesResponseMessage");
								valueList.Add(searchMailboxesSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SearchMailboxesResponseMessage");
								itemsList.Add(ItemsChoiceType4.SearchMailboxesResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SendItemResponseMessage'	
						// SendItemResponseMessage uses IM, while SendNotificationResponseMessage
						// below uses KLN.
						case "SendItemResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("SendItemResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SendItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.SendItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SendNotificationResponseMessage'	
						case "SendNotificationResponseMessage":
							{
								sendNotificationSerializer = KLN.GetInstance("SendNotificationResponseMessage");
								valueList.Add(sendNotificationSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SendNotificationResponseMessage");
								itemsList.Add(ItemsChoiceType4.SendNotificationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SetClientExtensionResponseMessage'	
						case "SetClientExtensionResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("SetClientExtensionResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SetClientExtensionResponseMessage");
								itemsList.Add(ItemsChoiceType4.SetClientExtensionResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SetEncryptionConfigurationResponseMessage'	
						case "SetEncryptionConfigurationResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("SetEncryptionConfigurationResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SetEncryptionConfigurationResponseMessage");
								itemsList.Add(ItemsChoiceType4.SetEncryptionConfigurationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SetHoldOnMailboxesResponseMessage'	
						case "SetHoldOnMailboxesResponseMessage":
							{
								setHoldOnMailboxesSerializer = BTN.GetInstance("SetHoldOnMailboxesResponseMessage");
								valueList.Add(setHoldOnMailboxesSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SetHoldOnMailboxesResponseMessage");
								itemsList.Add(ItemsChoiceType4.SetHoldOnMailboxesResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SubscribeResponseMessage'	
						case "SubscribeResponseMessage":
							{
								subscribeSerializer = ELN.GetInstance("SubscribeResponseMessage");
								valueList.Add(subscribeSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SubscribeResponseMessage");
								itemsList.Add(ItemsChoiceType4.SubscribeResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SyncFolderHierarchyResponseMessage'	
						case "SyncFolderHierarchyResponseMessage":
							{
								syncFolderHierarchySerializer = DJN.GetInstance("SyncFolderHierarchyResponseMessage");
								valueList.Add(syncFolderHierarchySerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SyncFolderHierarchyResponseMessage");
								itemsList.Add(ItemsChoiceType4.SyncFolderHierarchyResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'SyncFolderItemsResponseMessage'	
						case "SyncFolderItemsResponseMessage":
							{
								syncFolderItemsSerializer = ZWN.GetInstance("SyncFolderItemsResponseMessage");
								valueList.Add(syncFolderItemsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "SyncFolderItemsResponseMessage");
								itemsList.Add(ItemsChoiceType4.SyncFolderItemsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'UnsubscribeResponseMessage'	
						// UnsubscribeResponseMessage uses IM, while SubscribeResponseMessage above
						// has its own ELN type.
						case "UnsubscribeResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("UnsubscribeResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "UnsubscribeResponseMessage");
								itemsList.Add(ItemsChoiceType4.UnsubscribeResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'UpdateFolderResponseMessage'	
						case "UpdateFolderResponseMessage":
							{
								folderInfoSerializer = UVN.GetInstance("UpdateFolderResponseMessage");
								valueList.Add(folderInfoSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "UpdateFolderResponseMessage");
								itemsList.Add(ItemsChoiceType4.UpdateFolderResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'UpdateItemInRecoverableItemsResponseMessage'	
						// The labels UpdateItemInRecoverableItemsResponseMessage and
						// UpdateItemResponseMessage are distinct strings, and each maps to its own
						// serializer and tag.
						case "UpdateItemInRecoverableItemsResponseMessage":
							{
								updateItemInRecoverableItemsSerializer = AVN.GetInstance("UpdateItemInRecoverableItemsResponseMessage");
								valueList.Add(updateItemInRecoverableItemsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "UpdateItemInRecoverableItemsResponseMessage");
								itemsList.Add(ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'UpdateItemResponseMessage'	
						case "UpdateItemResponseMessage":
							{
								updateItemSerializer = KVN.GetInstance("UpdateItemResponseMessage");
								valueList.Add(updateItemSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "UpdateItemResponseMessage");
								itemsList.Add(ItemsChoiceType4.UpdateItemResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'UpdateMailboxAssociationResponseMessage'	
						case "UpdateMailboxAssociationResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("UpdateMailboxAssociationResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "UpdateMailboxAssociationResponseMessage");
								itemsList.Add(ItemsChoiceType4.UpdateMailboxAssociationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'UpdateUserConfigurationResponseMessage'	
						case "UpdateUserConfigurationResponseMessage":
							{
								responseMessageSerializer = IM.GetInstance("UpdateUserConfigurationResponseMessage");
								valueList.Add(responseMessageSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "UpdateUserConfigurationResponseMessage");
								itemsList.Add(ItemsChoiceType4.UpdateUserConfigurationResponseMessage);
								break;
							}//end Member

						#endregion

						#region Member 'UploadItemsResponseMessage'	
						// This is the last recognised name. Adding a new message type means a new
						// case here plus a matching ItemsChoiceType4 member, keeping the
						// one-value-one-tag pairing.
						case "UploadItemsResponseMessage":
							{
								uploadItemsSerializer = CVN.GetInstance("UploadItemsResponseMessage");
								valueList.Add(uploadItemsSerializer.DeserializeX(xmlReader.ReadSubtree()));
								EatElement(xmlReader, "UploadItemsResponseMessage");
								itemsList.Add(ItemsChoiceType4.UploadItemsResponseMessage);
								break;
							}//end Member

						#endregion

					}//end switch
				}//end if

				// unknownNodeFlag is a base-class field that this method never sets. When it is
				// set, IgnoreUnknownElement handles the current node before the reader advances.
				if (unknownNodeFlag)
				{
					IgnoreUnknownElement(xmlReader);
				}

				// Moves to the next node. A false result ends the loop.
				isEmpty = GetNextElement(xmlReader);
			}
			while (isEmpty);

			// Write-back happens once, after the loop, turning the lists into new arrays.
			// ItemsElementName[i] tells a caller which element produced Items[i]. This matters
			// because one serializer type, such as IM, can produce values for many different
			// names.
			instance.Items = valueList.ToArray();
			instance.ItemsElementName = itemsList.ToArray();
		}
	}//end class

	/// <summary>
	/// Fills a TFX by handing a ResponseMessages child to KKN and storing the result in Items. Any
	/// other child name falls through the switch to the unknown-node handling.
	/// </summary>
	internal class RKN : EwsSerializerBaseX<TFX>
	{
		/// <summary>
		/// Like KKN's fields, this is overwritten with a fresh GetInstance result each time a
		/// ResponseMessages element is matched.
		/// </summary>
		KKN responseMessagesSerializer;

		public RKN(string localName) : base(localName)
		{
		}

		/// <summary>
		/// Same lookup-or-create pattern as KKN.GetInstance. HKN and UKN call it with a null name.
		/// </summary>
		public static RKN GetInstance(string localName)
		{
			RKN instance = SerializerStore.Get<RKN>(localName);
			if (instance == null)
			{
				instance = new RKN(localName);
				SerializerStore.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Writes straight into the instance, with no copying or appending.
		/// </summary>
		public override void DeserializeInternalX(global::System.Xml.XmlReader xmlReader, TFX instance)
		{
			if (ReadNull(xmlReader))
			{
				IgnoreUnknownElement(xmlReader);
			}//end if

			bool isEmpty;
			do
			{
				if (xmlReader.NodeType == global::System.Xml.XmlNodeType.Element || xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					switch (xmlReader.LocalName)
					{

						#region Member 'ResponseMessages'	
						// Assignment, not append: if ResponseMessages occurs twice, the second
						// parse replaces the Items value set by the first. The KKN used is the one
						// registered under "ResponseMessages".
						case "ResponseMessages":
							{
								responseMessagesSerializer = KKN.GetInstance("ResponseMessages");
								instance.Items = responseMessagesSerializer.DeserializeX(xmlReader.ReadSubtree());
								EatElement(xmlReader, "ResponseMessages");
								break;
							}//end Member

						#endregion

					}//end switch
				}//end if

				// Same unknown-node handling as in KKN: the base-class flag decides whether the
				// current node goes to IgnoreUnknownElement before advancing.
				if (unknownNodeFlag)
				{
					IgnoreUnknownElement(xmlReader);
				}

				// RKN's loop ends when GetNextElement returns false. When RKN is called from HKN
				// or UKN, that return hands control back to the caller's own loop.
				isEmpty = GetNextElement(xmlReader);
			}
			while (isEmpty);
		}
	}//end class

	/// <summary>
	/// Handles an XFX by treating it as a TFX and letting RKN do all element matching; it has no
	/// element names of its own.
	/// </summary>
	internal class HKN : EwsSerializerBaseX<XFX>
	{
		RKN bodySerializer;

		/// <summary>
		/// The RKN is fetched once, under a null name, when the HKN is built, and is kept for all
		/// later calls. UKN fetches it the same way.
		/// </summary>
		public HKN(string localName) : base(localName)
		{
			bodySerializer = RKN.GetInstance(null);
		}

		/// <summary>
		/// Same lookup-or-create pattern as the other serializers here, keyed by localName in
		/// SerializerStore.
		/// </summary>
		public static HKN GetInstance(string localName)
		{
			HKN instance = SerializerStore.Get<HKN>(localName);
			if (instance == null)
			{
				instance = new HKN(localName);
				SerializerStore.Add(instance);
			}
			return instance;
		}

		public override void DeserializeInternalX(global::System.Xml.XmlReader xmlReader, XFX instance)
		{
			if (ReadNull(xmlReader))
			{
				IgnoreUnknownElement(xmlReader);
			}//end if

			bool isEmpty;
			do
			{
				if (xmlReader.NodeType == global::System.Xml.XmlNodeType.Element || xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					switch (xmlReader.LocalName)
					{
						// Every element or attribute node goes to RKN's DeserializeInternalX on
						// this same reader, not on a subtree. RKN's loop therefore advances this
						// reader with GetNextElement until that returns false. After that, this
						// loop checks unknownNodeFlag and calls GetNextElement again.
						default:
							{
								// The cast needs the XFX object to be a TFX at run time; if it is
								// not, it throws InvalidCastException.
								bodySerializer.DeserializeInternalX(xmlReader, (TFX)instance);
								break;
							}//end default:
					}//end switch
				}//end if

				if (unknownNodeFlag)
				{
					IgnoreUnknownElement(xmlReader);
				}

				isEmpty = GetNextElement(xmlReader);
			}
			while (isEmpty);
		}
	}//end class

	/// <summary>
	/// Mirrors HKN for OFX: it matches no names itself and sends every element or attribute node to
	/// the shared RKN.
	/// </summary>
	internal class UKN : EwsSerializerBaseX<OFX>
	{
		RKN bodySerializer;

		/// <summary>
		/// Fetched once at construction under a null name, exactly as in HKN.
		/// </summary>
		public UKN(string localName) : base(localName)
		{
			bodySerializer = RKN.GetInstance(null);
		}

		/// <summary>
		/// Same lookup-or-create pattern, keyed by localName in SerializerStore.
		/// </summary>
		public static UKN GetInstance(string localName)
		{
			UKN instance = SerializerStore.Get<UKN>(localName);
			if (instance == null)
			{
				instance = new UKN(localName);
				SerializerStore.Add(instance);
			}
			return instance;
		}

		public override void DeserializeInternalX(global::System.Xml.XmlReader xmlReader, OFX instance)
		{
			if (ReadNull(xmlReader))
			{
				IgnoreUnknownElement(xmlReader);
			}//end if

			bool isEmpty;
			do
			{
				if (xmlReader.NodeType == global::System.Xml.XmlNodeType.Element || xmlReader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					switch (xmlReader.LocalName)
					{
						// As in HKN, RKN's nested loop advances the same reader before control
						// comes back here for this loop's own check and advance.
						default:
							{
								// The OFX object must also be a TFX at run time, or this cast
								// throws InvalidCastException.
								bodySerializer.DeserializeInternalX(xmlReader, (TFX)instance);
								break;
							}//end default:
					}//end switch
				}//end if

				if (unknownNodeFlag)
				{
					IgnoreUnknownElement(xmlReader);
				}

				isEmpty = GetNextElement(xmlReader);
			}
			while (isEmpty);
		}
	}//end class
}
