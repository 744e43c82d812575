/*
 * Maps the name of a response element, such as "GetItemResponseMessage", to the ItemsChoiceType4
 * member of the same name, using one string switch whose case labels repeat the member names
 * verbatim. Matching is whole-string and case-sensitive, with no trimming and no default branch.
 * Any name not listed, null included, ends in the InvalidOperationException at the bottom. A new
 * member added to ItemsChoiceType4 cannot be parsed until a matching case is added here.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class WEE
	{
		/// <summary>
		/// The constructor sets no state; D is static and works without an instance.
		/// </summary>
		public WEE()
		{
		}
		
		/// <summary>
		/// Returns the member whose name equals value, so the caller only ever receives one of the
		/// listed members and never an unmapped value.
		/// </summary>
		public static ItemsChoiceType4 D(string value)
		{
			switch (value) 
			{
				// Label order does not affect the result, because each label is a distinct
				// constant and at most one can equal the input. A new case can go anywhere in the
				// block.
				case "ApplyConversationActionResponseMessage" :
					return ItemsChoiceType4.ApplyConversationActionResponseMessage;
				case "ArchiveItemResponseMessage" :
					return ItemsChoiceType4.ArchiveItemResponseMessage;
				case "ConvertIdResponseMessage" :
					return ItemsChoiceType4.ConvertIdResponseMessage;
				case "CopyFolderResponseMessage" :
					return ItemsChoiceType4.CopyFolderResponseMessage;
				case "CopyItemResponseMessage" :
					return ItemsChoiceType4.CopyItemResponseMessage;
				case "CreateAttachmentResponseMessage" :
					return ItemsChoiceType4.CreateAttachmentResponseMessage;
				// The shorter and longer names are separate whole-string labels, so
				// "CreateFolderPathResponseMessage" never resolves to CreateFolderResponseMessage,
				// or the reverse.
				case "CreateFolderPathResponseMessage" :
					return ItemsChoiceType4.CreateFolderPathResponseMessage;
				case "CreateFolderResponseMessage" :
					return ItemsChoiceType4.CreateFolderResponseMessage;
				case "CreateItemResponseMessage" :
					return ItemsChoiceType4.CreateItemResponseMessage;
				case "CreateManagedFolderResponseMessage" :
					return ItemsChoiceType4.CreateManagedFolderResponseMessage;
				case "CreateUserConfigurationResponseMessage" :
					return ItemsChoiceType4.CreateUserConfigurationResponseMessage;
				case "DeleteAttachmentResponseMessage" :
					return ItemsChoiceType4.DeleteAttachmentResponseMessage;
				case "DeleteFolderResponseMessage" :
					return ItemsChoiceType4.DeleteFolderResponseMessage;
				case "DeleteItemResponseMessage" :
					return ItemsChoiceType4.DeleteItemResponseMessage;
				case "DeleteUserConfigurationResponseMessage" :
					return ItemsChoiceType4.DeleteUserConfigurationResponseMessage;
				case "EmptyFolderResponseMessage" :
					return ItemsChoiceType4.EmptyFolderResponseMessage;
				// Labels keep the member spelling exactly, including the upper-case DL, so
				// "ExpandDlResponseMessage" throws.
				case "ExpandDLResponseMessage" :
					return ItemsChoiceType4.ExpandDLResponseMessage;
				case "ExportItemsResponseMessage" :
					return ItemsChoiceType4.ExportItemsResponseMessage;
				case "FindFolderResponseMessage" :
					return ItemsChoiceType4.FindFolderResponseMessage;
				case "FindItemResponseMessage" :
					return ItemsChoiceType4.FindItemResponseMessage;
				case "FindMailboxStatisticsByKeywordsResponseMessage" :
					return ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage;
				case "FindPeopleResponseMessage" :
					return ItemsChoiceType4.FindPeopleResponseMessage;
				case "GetAppManifestsResponseMessage" :
					return ItemsChoiceType4.GetAppManifestsResponseMessage;
				case "GetAttachmentResponseMessage" :
					return ItemsChoiceType4.GetAttachmentResponseMessage;
				case "GetClientAccessTokenResponseMessage" :
					return ItemsChoiceType4.GetClientAccessTokenResponseMessage;
				case "GetClientExtensionResponseMessage" :
					return ItemsChoiceType4.GetClientExtensionResponseMessage;
				case "GetConversationItemsResponseMessage" :
					return ItemsChoiceType4.GetConversationItemsResponseMessage;
				case "GetDiscoverySearchConfigurationResponseMessage" :
					return ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage;
				case "GetEncryptionConfigurationResponseMessage" :
					return ItemsChoiceType4.GetEncryptionConfigurationResponseMessage;
				case "GetEventsResponseMessage" :
					return ItemsChoiceType4.GetEventsResponseMessage;
				case "GetFolderResponseMessage" :
					return ItemsChoiceType4.GetFolderResponseMessage;
				case "GetHoldOnMailboxesResponseMessage" :
					return ItemsChoiceType4.GetHoldOnMailboxesResponseMessage;
				// The lookup compares against each label's full spelling; a prefix such as
				// "GetItem" on its own does not match and throws.
				case "GetItemResponseMessage" :
					return ItemsChoiceType4.GetItemResponseMessage;
				case "GetNonIndexableItemDetailsResponseMessage" :
					return ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage;
				case "GetNonIndexableItemStatisticsResponseMessage" :
					return ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage;
				// This label, and the ones for reminders, room lists, rooms and reminder actions,
				// end in "Response" without "Message". Callers must pass that shorter form,
				// because the longer one is not listed.
				case "GetPasswordExpirationDateResponse" :
					return ItemsChoiceType4.GetPasswordExpirationDateResponse;
				case "GetPersonaResponseMessage" :
					return ItemsChoiceType4.GetPersonaResponseMessage;
				// Like the password-expiration label, this one has no Message suffix, so
				// "GetRemindersResponseMessage" would throw.
				case "GetRemindersResponse" :
					return ItemsChoiceType4.GetRemindersResponse;
				case "GetRoomListsResponse" :
					return ItemsChoiceType4.GetRoomListsResponse;
				case "GetRoomsResponse" :
					return ItemsChoiceType4.GetRoomsResponse;
				case "GetSearchableMailboxesResponseMessage" :
					return ItemsChoiceType4.GetSearchableMailboxesResponseMessage;
				case "GetServerTimeZonesResponseMessage" :
					return ItemsChoiceType4.GetServerTimeZonesResponseMessage;
				case "GetSharingFolderResponseMessage" :
					return ItemsChoiceType4.GetSharingFolderResponseMessage;
				case "GetSharingMetadataResponseMessage" :
					return ItemsChoiceType4.GetSharingMetadataResponseMessage;
				// Streaming events and plain events have separate labels, so
				// GetStreamingEventsResponseMessage and GetEventsResponseMessage map to different
				// members.
				case "GetStreamingEventsResponseMessage" :
					return ItemsChoiceType4.GetStreamingEventsResponseMessage;
				case "GetUserConfigurationResponseMessage" :
					return ItemsChoiceType4.GetUserConfigurationResponseMessage;
				case "GetUserPhotoResponseMessage" :
					return ItemsChoiceType4.GetUserPhotoResponseMessage;
				case "GetUserRetentionPolicyTagsResponseMessage" :
					return ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage;
				case "MarkAllItemsAsReadResponseMessage" :
					return ItemsChoiceType4.MarkAllItemsAsReadResponseMessage;
				case "MarkAsJunkResponseMessage" :
					return ItemsChoiceType4.MarkAsJunkResponseMessage;
				case "MoveFolderResponseMessage" :
					return ItemsChoiceType4.MoveFolderResponseMessage;
				case "MoveItemResponseMessage" :
					return ItemsChoiceType4.MoveItemResponseMessage;
				// Another label without the Message suffix; "PerformReminderActionResponseMessage"
				// does not match.
				case "PerformReminderActionResponse" :
					return ItemsChoiceType4.PerformReminderActionResponse;
				case "RefreshSharingFolderResponseMessage" :
					return ItemsChoiceType4.RefreshSharingFolderResponseMessage;
				case "ResolveNamesResponseMessage" :
					return ItemsChoiceType4.ResolveNamesResponseMessage;
				case "SearchMailboxesResponseMessage" :
					return ItemsChoiceType4.SearchMailboxesResponseMessage;
				case "SendItemResponseMessage" :
					return ItemsChoiceType4.SendItemResponseMessage;
				case "SendNotificationResponseMessage" :
					return ItemsChoiceType4.SendNotificationResponseMessage;
				case "SetClientExtensionResponseMessage" :
					return ItemsChoiceType4.SetClientExtensionResponseMessage;
				case "SetEncryptionConfigurationResponseMessage" :
					return ItemsChoiceType4.SetEncryptionConfigurationResponseMessage;
				case "SetHoldOnMailboxesResponseMessage" :
					return ItemsChoiceType4.SetHoldOnMailboxesResponseMessage;
				case "SubscribeResponseMessage" :
					return ItemsChoiceType4.SubscribeResponseMessage;
				case "SyncFolderHierarchyResponseMessage" :
					return ItemsChoiceType4.SyncFolderHierarchyResponseMessage;
				case "SyncFolderItemsResponseMessage" :
					return ItemsChoiceType4.SyncFolderItemsResponseMessage;
				// Subscribe and Unsubscribe are separate labels, and the match is on the entire
				// string, so "UnsubscribeResponseMessage" cannot reach the Subscribe case.
				case "UnsubscribeResponseMessage" :
					return ItemsChoiceType4.UnsubscribeResponseMessage;
				case "UpdateFolderResponseMessage" :
					return ItemsChoiceType4.UpdateFolderResponseMessage;
				// Whole-string matching keeps this longer name apart from
				// "UpdateItemResponseMessage", two cases below.
				case "UpdateItemInRecoverableItemsResponseMessage" :
					return ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage;
				case "UpdateItemResponseMessage" :
					return ItemsChoiceType4.UpdateItemResponseMessage;
				case "UpdateMailboxAssociationResponseMessage" :
					return ItemsChoiceType4.UpdateMailboxAssociationResponseMessage;
				case "UpdateUserConfigurationResponseMessage" :
					return ItemsChoiceType4.UpdateUserConfigurationResponseMessage;
				case "UploadItemsResponseMessage" :
					return ItemsChoiceType4.UploadItemsResponseMessage;
			}
            // Reached for any name outside the list and for null, because a null string matches no
            // case label. The message quotes the rejected text, so the unexpected element name
            // shows up in the exception.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType4'.", value));
        }
	}
}
