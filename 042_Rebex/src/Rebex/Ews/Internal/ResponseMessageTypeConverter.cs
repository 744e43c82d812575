/*
 * Maps each ResponseMessageType value to a fixed text for XML. Write pushes that text into an
 * XmlWriter at its current position, and GetName returns the same text as a string. The two
 * methods are parallel switches of 71 cases each, listed in the same alphabetical order of their
 * text. Every string is spelled exactly like its member name, including five that end in
 * "Response" instead of "ResponseMessage". A value matching no case reaches an
 * ArgumentOutOfRangeException in either method, so nothing unknown is ever emitted.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

/// <summary>
/// Holds no fields. Both methods are static, and their result depends only on the value passed in,
/// plus the writer in the case of Write.
/// </summary>
internal class ResponseMessageTypeConverter {

    /// <summary>
    /// Writes one string per call with XmlWriter.WriteValue, so the caller must already have opened
    /// the element or attribute that holds it and must close it afterwards. On an unmatched value
    /// the method throws before calling the writer.
    /// </summary>
    public static void Write(XmlWriter writer, ResponseMessageType value) {
        // The order of the 71 cases does not change any result, because C# rejects two case labels
        // with the same constant. They are kept alphabetical by text, which lets this switch be
        // checked against the one in GetName entry by entry.
        switch(value) {
        // Each case writes the member name unchanged and then returns, so exactly one string is
        // written per call and control never reaches the throw after a match.
        case ResponseMessageType.ApplyConversationActionResponseMessage:
            writer.WriteValue("ApplyConversationActionResponseMessage");
            return;
        case ResponseMessageType.ArchiveItemResponseMessage:
            writer.WriteValue("ArchiveItemResponseMessage");
            return;
        case ResponseMessageType.ConvertIdResponseMessage:
            writer.WriteValue("ConvertIdResponseMessage");
            return;
        case ResponseMessageType.CopyFolderResponseMessage:
            writer.WriteValue("CopyFolderResponseMessage");
            return;
        case ResponseMessageType.CopyItemResponseMessage:
            writer.WriteValue("CopyItemResponseMessage");
            return;
        case ResponseMessageType.CreateAttachmentResponseMessage:
            writer.WriteValue("CreateAttachmentResponseMessage");
            return;
        // CreateFolderPathResponseMessage is placed before CreateFolderResponseMessage because, at
        // the first letter where they differ, "P" sorts before "R". A new Create entry has to be
        // slotted in by the same rule to keep the order.
        case ResponseMessageType.CreateFolderPathResponseMessage:
            writer.WriteValue("CreateFolderPathResponseMessage");
            return;
        case ResponseMessageType.CreateFolderResponseMessage:
            writer.WriteValue("CreateFolderResponseMessage");
            return;
        case ResponseMessageType.CreateItemResponseMessage:
            writer.WriteValue("CreateItemResponseMessage");
            return;
        case ResponseMessageType.CreateManagedFolderResponseMessage:
            writer.WriteValue("CreateManagedFolderResponseMessage");
            return;
        case ResponseMessageType.CreateUserConfigurationResponseMessage:
            writer.WriteValue("CreateUserConfigurationResponseMessage");
            return;
        case ResponseMessageType.DeleteAttachmentResponseMessage:
            writer.WriteValue("DeleteAttachmentResponseMessage");
            return;
        case ResponseMessageType.DeleteFolderResponseMessage:
            writer.WriteValue("DeleteFolderResponseMessage");
            return;
        case ResponseMessageType.DeleteItemResponseMessage:
            writer.WriteValue("DeleteItemResponseMessage");
            return;
        case ResponseMessageType.DeleteUserConfigurationResponseMessage:
            writer.WriteValue("DeleteUserConfigurationResponseMessage");
            return;
        case ResponseMessageType.EmptyFolderResponseMessage:
            writer.WriteValue("EmptyFolderResponseMessage");
            return;
        // ExpandDL keeps "DL" in upper case exactly as in the member name. It sorts before
        // ExportItems since "a" comes before "o".
        case ResponseMessageType.ExpandDLResponseMessage:
            writer.WriteValue("ExpandDLResponseMessage");
            return;
        case ResponseMessageType.ExportItemsResponseMessage:
            writer.WriteValue("ExportItemsResponseMessage");
            return;
        // Four Find cases follow in a row, covering folders, items, mailbox statistics and people,
        // sorted by the word after "Find".
        case ResponseMessageType.FindFolderResponseMessage:
            writer.WriteValue("FindFolderResponseMessage");
            return;
        case ResponseMessageType.FindItemResponseMessage:
            writer.WriteValue("FindItemResponseMessage");
            return;
        case ResponseMessageType.FindMailboxStatisticsByKeywordsResponseMessage:
            writer.WriteValue("FindMailboxStatisticsByKeywordsResponseMessage");
            return;
        case ResponseMessageType.FindPeopleResponseMessage:
            writer.WriteValue("FindPeopleResponseMessage");
            return;
        // From here through GetUserRetentionPolicyTagsResponseMessage runs the largest block: 26
        // cases whose text begins with "Get". Within it, placement follows alphabetical order; for
        // example, GetAppManifests precedes GetAttachment because "p" comes before "t".
        case ResponseMessageType.GetAppManifestsResponseMessage:
            writer.WriteValue("GetAppManifestsResponseMessage");
            return;
        case ResponseMessageType.GetAttachmentResponseMessage:
            writer.WriteValue("GetAttachmentResponseMessage");
            return;
        case ResponseMessageType.GetClientAccessTokenResponseMessage:
            writer.WriteValue("GetClientAccessTokenResponseMessage");
            return;
        case ResponseMessageType.GetClientExtensionResponseMessage:
            writer.WriteValue("GetClientExtensionResponseMessage");
            return;
        case ResponseMessageType.GetConversationItemsResponseMessage:
            writer.WriteValue("GetConversationItemsResponseMessage");
            return;
        case ResponseMessageType.GetDiscoverySearchConfigurationResponseMessage:
            writer.WriteValue("GetDiscoverySearchConfigurationResponseMessage");
            return;
        case ResponseMessageType.GetEncryptionConfigurationResponseMessage:
            writer.WriteValue("GetEncryptionConfigurationResponseMessage");
            return;
        case ResponseMessageType.GetEventsResponseMessage:
            writer.WriteValue("GetEventsResponseMessage");
            return;
        case ResponseMessageType.GetFolderResponseMessage:
            writer.WriteValue("GetFolderResponseMessage");
            return;
        case ResponseMessageType.GetHoldOnMailboxesResponseMessage:
            writer.WriteValue("GetHoldOnMailboxesResponseMessage");
            return;
        case ResponseMessageType.GetItemResponseMessage:
            writer.WriteValue("GetItemResponseMessage");
            return;
        case ResponseMessageType.GetNonIndexableItemDetailsResponseMessage:
            writer.WriteValue("GetNonIndexableItemDetailsResponseMessage");
            return;
        case ResponseMessageType.GetNonIndexableItemStatisticsResponseMessage:
            writer.WriteValue("GetNonIndexableItemStatisticsResponseMessage");
            return;
        // This string ends in "Response", not "ResponseMessage", and it is written exactly as
        // listed, so the text cannot be built by appending one common suffix to a stem. It is one
        // of five such entries here, with GetRemindersResponse, GetRoomListsResponse,
        // GetRoomsResponse and PerformReminderActionResponse.
        case ResponseMessageType.GetPasswordExpirationDateResponse:
            writer.WriteValue("GetPasswordExpirationDateResponse");
            return;
        case ResponseMessageType.GetPersonaResponseMessage:
            writer.WriteValue("GetPersonaResponseMessage");
            return;
        // This is another name without the "Message" suffix. The two room entries that follow are
        // written the same way.
        case ResponseMessageType.GetRemindersResponse:
            writer.WriteValue("GetRemindersResponse");
            return;
        // GetRoomListsResponse sorts before GetRoomsResponse because, after "GetRoom", "L" comes
        // before "s".
        case ResponseMessageType.GetRoomListsResponse:
            writer.WriteValue("GetRoomListsResponse");
            return;
        case ResponseMessageType.GetRoomsResponse:
            writer.WriteValue("GetRoomsResponse");
            return;
        case ResponseMessageType.GetSearchableMailboxesResponseMessage:
            writer.WriteValue("GetSearchableMailboxesResponseMessage");
            return;
        case ResponseMessageType.GetServerTimeZonesResponseMessage:
            writer.WriteValue("GetServerTimeZonesResponseMessage");
            return;
        case ResponseMessageType.GetSharingFolderResponseMessage:
            writer.WriteValue("GetSharingFolderResponseMessage");
            return;
        case ResponseMessageType.GetSharingMetadataResponseMessage:
            writer.WriteValue("GetSharingMetadataResponseMessage");
            return;
        case ResponseMessageType.GetStreamingEventsResponseMessage:
            writer.WriteValue("GetStreamingEventsResponseMessage");
            return;
        case ResponseMessageType.GetUserConfigurationResponseMessage:
            writer.WriteValue("GetUserConfigurationResponseMessage");
            return;
        case ResponseMessageType.GetUserPhotoResponseMessage:
            writer.WriteValue("GetUserPhotoResponseMessage");
            return;
        case ResponseMessageType.GetUserRetentionPolicyTagsResponseMessage:
            writer.WriteValue("GetUserRetentionPolicyTagsResponseMessage");
            return;
        // The remaining cases are operations that do not start with "Get", again in text order:
        // Mark, Move, Perform, Refresh, Resolve, Search, Send, Set, Subscribe, Sync, Unsubscribe,
        // Update and Upload.
        case ResponseMessageType.MarkAllItemsAsReadResponseMessage:
            writer.WriteValue("MarkAllItemsAsReadResponseMessage");
            return;
        case ResponseMessageType.MarkAsJunkResponseMessage:
            writer.WriteValue("MarkAsJunkResponseMessage");
            return;
        case ResponseMessageType.MoveFolderResponseMessage:
            writer.WriteValue("MoveFolderResponseMessage");
            return;
        case ResponseMessageType.MoveItemResponseMessage:
            writer.WriteValue("MoveItemResponseMessage");
            return;
        // PerformReminderActionResponse is the fifth name in this switch without the "Message"
        // suffix, and the only one outside the Get block.
        case ResponseMessageType.PerformReminderActionResponse:
            writer.WriteValue("PerformReminderActionResponse");
            return;
        case ResponseMessageType.RefreshSharingFolderResponseMessage:
            writer.WriteValue("RefreshSharingFolderResponseMessage");
            return;
        case ResponseMessageType.ResolveNamesResponseMessage:
            writer.WriteValue("ResolveNamesResponseMessage");
            return;
        case ResponseMessageType.SearchMailboxesResponseMessage:
            writer.WriteValue("SearchMailboxesResponseMessage");
            return;
        case ResponseMessageType.SendItemResponseMessage:
            writer.WriteValue("SendItemResponseMessage");
            return;
        case ResponseMessageType.SendNotificationResponseMessage:
            writer.WriteValue("SendNotificationResponseMessage");
            return;
        case ResponseMessageType.SetClientExtensionResponseMessage:
            writer.WriteValue("SetClientExtensionResponseMessage");
            return;
        case ResponseMessageType.SetEncryptionConfigurationResponseMessage:
            writer.WriteValue("SetEncryptionConfigurationResponseMessage");
            return;
        case ResponseMessageType.SetHoldOnMailboxesResponseMessage:
            writer.WriteValue("SetHoldOnMailboxesResponseMessage");
            return;
        // Subscribe and Unsubscribe are separate members with separate cases. They sit far apart
        // because sorting goes by the full text, and the "Un" prefix moves Unsubscribe to the U
        // entries.
        case ResponseMessageType.SubscribeResponseMessage:
            writer.WriteValue("SubscribeResponseMessage");
            return;
        case ResponseMessageType.SyncFolderHierarchyResponseMessage:
            writer.WriteValue("SyncFolderHierarchyResponseMessage");
            return;
        case ResponseMessageType.SyncFolderItemsResponseMessage:
            writer.WriteValue("SyncFolderItemsResponseMessage");
            return;
        case ResponseMessageType.UnsubscribeResponseMessage:
            writer.WriteValue("UnsubscribeResponseMessage");
            return;
        case ResponseMessageType.UpdateFolderResponseMessage:
            writer.WriteValue("UpdateFolderResponseMessage");
            return;
        // UpdateItemInRecoverableItemsResponseMessage comes before UpdateItemResponseMessage
        // because, after the shared "UpdateItem", "I" sorts before "R". The two are separate
        // members, and each needs its own case.
        case ResponseMessageType.UpdateItemInRecoverableItemsResponseMessage:
            writer.WriteValue("UpdateItemInRecoverableItemsResponseMessage");
            return;
        case ResponseMessageType.UpdateItemResponseMessage:
            writer.WriteValue("UpdateItemResponseMessage");
            return;
        case ResponseMessageType.UpdateMailboxAssociationResponseMessage:
            writer.WriteValue("UpdateMailboxAssociationResponseMessage");
            return;
        case ResponseMessageType.UpdateUserConfigurationResponseMessage:
            writer.WriteValue("UpdateUserConfigurationResponseMessage");
            return;
        // This is the last of the 71 cases. A member added to ResponseMessageType needs a case
        // here and a matching one in GetName, otherwise this method throws for it.
        case ResponseMessageType.UploadItemsResponseMessage:
            writer.WriteValue("UploadItemsResponseMessage");
            return;
        }
        // Reached only when no case matched, for example for a value cast from an integer that has
        // no member. No text has been written, so the writer is unchanged when the exception
        // leaves.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    /// <summary>
    /// Returns the same text as Write without needing a writer. The mapping is duplicated rather
    /// than shared, so any edit to one switch has to be repeated in the other with identical
    /// spelling.
    /// </summary>
    public static String GetName(ResponseMessageType value) {
        // Holds 71 cases in the same order as Write, so the nth entry here corresponds to the nth
        // entry there, and comparing the two lists side by side reveals any mismatch.
        switch(value) {
        case ResponseMessageType.ApplyConversationActionResponseMessage:
            return "ApplyConversationActionResponseMessage";
        case ResponseMessageType.ArchiveItemResponseMessage:
            return "ArchiveItemResponseMessage";
        case ResponseMessageType.ConvertIdResponseMessage:
            return "ConvertIdResponseMessage";
        case ResponseMessageType.CopyFolderResponseMessage:
            return "CopyFolderResponseMessage";
        case ResponseMessageType.CopyItemResponseMessage:
            return "CopyItemResponseMessage";
        case ResponseMessageType.CreateAttachmentResponseMessage:
            return "CreateAttachmentResponseMessage";
        case ResponseMessageType.CreateFolderPathResponseMessage:
            return "CreateFolderPathResponseMessage";
        case ResponseMessageType.CreateFolderResponseMessage:
            return "CreateFolderResponseMessage";
        case ResponseMessageType.CreateItemResponseMessage:
            return "CreateItemResponseMessage";
        case ResponseMessageType.CreateManagedFolderResponseMessage:
            return "CreateManagedFolderResponseMessage";
        case ResponseMessageType.CreateUserConfigurationResponseMessage:
            return "CreateUserConfigurationResponseMessage";
        case ResponseMessageType.DeleteAttachmentResponseMessage:
            return "DeleteAttachmentResponseMessage";
        case ResponseMessageType.DeleteFolderResponseMessage:
            return "DeleteFolderResponseMessage";
        case ResponseMessageType.DeleteItemResponseMessage:
            return "DeleteItemResponseMessage";
        case ResponseMessageType.DeleteUserConfigurationResponseMessage:
            return "DeleteUserConfigurationResponseMessage";
        case ResponseMessageType.EmptyFolderResponseMessage:
            return "EmptyFolderResponseMessage";
        case ResponseMessageType.ExpandDLResponseMessage:
            return "ExpandDLResponseMessage";
        case ResponseMessageType.ExportItemsResponseMessage:
            return "ExportItemsResponseMessage";
        case ResponseMessageType.FindFolderResponseMessage:
            return "FindFolderResponseMessage";
        case ResponseMessageType.FindItemResponseMessage:
            return "FindItemResponseMessage";
        case ResponseMessageType.FindMailboxStatisticsByKeywordsResponseMessage:
            return "FindMailboxStatisticsByKeywordsResponseMessage";
        case ResponseMessageType.FindPeopleResponseMessage:
            return "FindPeopleResponseMessage";
        case ResponseMessageType.GetAppManifestsResponseMessage:
            return "GetAppManifestsResponseMessage";
        case ResponseMessageType.GetAttachmentResponseMessage:
            return "GetAttachmentResponseMessage";
        case ResponseMessageType.GetClientAccessTokenResponseMessage:
            return "GetClientAccessTokenResponseMessage";
        case ResponseMessageType.GetClientExtensionResponseMessage:
            return "GetClientExtensionResponseMessage";
        case ResponseMessageType.GetConversationItemsResponseMessage:
            return "GetConversationItemsResponseMessage";
        case ResponseMessageType.GetDiscoverySearchConfigurationResponseMessage:
            return "GetDiscoverySearchConfigurationResponseMessage";
        case ResponseMessageType.GetEncryptionConfigurationResponseMessage:
            return "GetEncryptionConfigurationResponseMessage";
        case ResponseMessageType.GetEventsResponseMessage:
            return "GetEventsResponseMessage";
        case ResponseMessageType.GetFolderResponseMessage:
            return "GetFolderResponseMessage";
        case ResponseMessageType.GetHoldOnMailboxesResponseMessage:
            return "GetHoldOnMailboxesResponseMessage";
        case ResponseMessageType.GetItemResponseMessage:
            return "GetItemResponseMessage";
        case ResponseMessageType.GetNonIndexableItemDetailsResponseMessage:
            return "GetNonIndexableItemDetailsResponseMessage";
        case ResponseMessageType.GetNonIndexableItemStatisticsResponseMessage:
            return "GetNonIndexableItemStatisticsResponseMessage";
        // Must stay "GetPasswordExpirationDateResponse" without "Message" to match Write. A
        // differing spelling would make GetName and the written XML disagree for the same value.
        case ResponseMessageType.GetPasswordExpirationDateResponse:
            return "GetPasswordExpirationDateResponse";
        case ResponseMessageType.GetPersonaResponseMessage:
            return "GetPersonaResponseMessage";
        // The Reminders entry and the two Room entries after it also lack the "Message" suffix
        // here, mirroring Write.
        case ResponseMessageType.GetRemindersResponse:
            return "GetRemindersResponse";
        case ResponseMessageType.GetRoomListsResponse:
            return "GetRoomListsResponse";
        case ResponseMessageType.GetRoomsResponse:
            return "GetRoomsResponse";
        case ResponseMessageType.GetSearchableMailboxesResponseMessage:
            return "GetSearchableMailboxesResponseMessage";
        case ResponseMessageType.GetServerTimeZonesResponseMessage:
            return "GetServerTimeZonesResponseMessage";
        case ResponseMessageType.GetSharingFolderResponseMessage:
            return "GetSharingFolderResponseMessage";
        case ResponseMessageType.GetSharingMetadataResponseMessage:
            return "GetSharingMetadataResponseMessage";
        case ResponseMessageType.GetStreamingEventsResponseMessage:
            return "GetStreamingEventsResponseMessage";
        case ResponseMessageType.GetUserConfigurationResponseMessage:
            return "GetUserConfigurationResponseMessage";
        case ResponseMessageType.GetUserPhotoResponseMessage:
            return "GetUserPhotoResponseMessage";
        case ResponseMessageType.GetUserRetentionPolicyTagsResponseMessage:
            return "GetUserRetentionPolicyTagsResponseMessage";
        case ResponseMessageType.MarkAllItemsAsReadResponseMessage:
            return "MarkAllItemsAsReadResponseMessage";
        case ResponseMessageType.MarkAsJunkResponseMessage:
            return "MarkAsJunkResponseMessage";
        case ResponseMessageType.MoveFolderResponseMessage:
            return "MoveFolderResponseMessage";
        case ResponseMessageType.MoveItemResponseMessage:
            return "MoveItemResponseMessage";
        // PerformReminderActionResponse likewise keeps the shorter suffix in both methods.
        case ResponseMessageType.PerformReminderActionResponse:
            return "PerformReminderActionResponse";
        case ResponseMessageType.RefreshSharingFolderResponseMessage:
            return "RefreshSharingFolderResponseMessage";
        case ResponseMessageType.ResolveNamesResponseMessage:
            return "ResolveNamesResponseMessage";
        case ResponseMessageType.SearchMailboxesResponseMessage:
            return "SearchMailboxesResponseMessage";
        case ResponseMessageType.SendItemResponseMessage:
            return "SendItemResponseMessage";
        case ResponseMessageType.SendNotificationResponseMessage:
            return "SendNotificationResponseMessage";
        case ResponseMessageType.SetClientExtensionResponseMessage:
            return "SetClientExtensionResponseMessage";
        case ResponseMessageType.SetEncryptionConfigurationResponseMessage:
            return "SetEncryptionConfigurationResponseMessage";
        case ResponseMessageType.SetHoldOnMailboxesResponseMessage:
            return "SetHoldOnMailboxesResponseMessage";
        case ResponseMessageType.SubscribeResponseMessage:
            return "SubscribeResponseMessage";
        case ResponseMessageType.SyncFolderHierarchyResponseMessage:
            return "SyncFolderHierarchyResponseMessage";
        case ResponseMessageType.SyncFolderItemsResponseMessage:
            return "SyncFolderItemsResponseMessage";
        case ResponseMessageType.UnsubscribeResponseMessage:
            return "UnsubscribeResponseMessage";
        case ResponseMessageType.UpdateFolderResponseMessage:
            return "UpdateFolderResponseMessage";
        // As in Write, this entry precedes UpdateItemResponseMessage in alphabetical order, so the
        // two lists line up one to one.
        case ResponseMessageType.UpdateItemInRecoverableItemsResponseMessage:
            return "UpdateItemInRecoverableItemsResponseMessage";
        case ResponseMessageType.UpdateItemResponseMessage:
            return "UpdateItemResponseMessage";
        case ResponseMessageType.UpdateMailboxAssociationResponseMessage:
            return "UpdateMailboxAssociationResponseMessage";
        case ResponseMessageType.UpdateUserConfigurationResponseMessage:
            return "UpdateUserConfigurationResponseMessage";
        case ResponseMessageType.UploadItemsResponseMessage:
            return "UploadItemsResponseMessage";
        }
        // Uses the same guard as Write. A value with no case produces an
        // ArgumentOutOfRangeException, with the value in the message template's {0} slot, rather
        // than a null or empty string.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
