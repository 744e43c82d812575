/*
 * Turns values of eleven enums into the exact text that stands for them in XML, with one internal
 * converter class per enum. Each class holds the same mapping twice. WriteValue passes the text
 * straight to an XmlWriter, and ToXmlString returns it as a string instead. All methods are static
 * and keep no state, so calls do not depend on one another or on call order. A value with no case,
 * such as a number cast to the enum, ends in an ArgumentOutOfRangeException before anything is
 * written.
 */
using System;

namespace Rebex.Exchange
{
    #region Enums converters

    /// <summary>
    /// Maps ItemsChoiceType4 to text through 71 explicit cases, each writing or returning a literal
    /// equal to the member's name. WriteValue and ToXmlString carry separate copies of this list,
    /// so the two must be edited together.
    /// </summary>
    internal class ItemsChoiceType4Converter
    {
        /// <summary>
        /// Picks the literal for value in the switch and hands it to writer.WriteValue, which
        /// writes it at the writer's current position as escaped text. The caller must already have
        /// opened the element or attribute meant to hold it. An unknown value throws before the
        /// writer is touched, so a null writer combined with an unknown value reports
        /// ArgumentOutOfRangeException rather than NullReferenceException.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, ItemsChoiceType4 value)
        {
            // The literals are spelled out rather than taken from value.ToString(). Renaming a
            // member here would therefore leave the written text unchanged, because the literal,
            // not the identifier, decides what goes into the XML. Each case returns right after
            // its single write, so one call emits at most one value.
            switch (value)
            {
                // Cases run in alphabetical order of their text. Order has no effect on the
                // result, but keeping the same order as ToXmlString lets the two switches be
                // compared case by case.
                case ItemsChoiceType4.ApplyConversationActionResponseMessage:
                    writer.WriteValue("ApplyConversationActionResponseMessage");
                    return;
                case ItemsChoiceType4.ArchiveItemResponseMessage:
                    writer.WriteValue("ArchiveItemResponseMessage");
                    return;
                case ItemsChoiceType4.ConvertIdResponseMessage:
                    writer.WriteValue("ConvertIdResponseMessage");
                    return;
                case ItemsChoiceType4.CopyFolderResponseMessage:
                    writer.WriteValue("CopyFolderResponseMessage");
                    return;
                case ItemsChoiceType4.CopyItemResponseMessage:
                    writer.WriteValue("CopyItemResponseMessage");
                    return;
                case ItemsChoiceType4.CreateAttachmentResponseMessage:
                    writer.WriteValue("CreateAttachmentResponseMessage");
                    return;
                case ItemsChoiceType4.CreateFolderPathResponseMessage:
                    writer.WriteValue("CreateFolderPathResponseMessage");
                    return;
                case ItemsChoiceType4.CreateFolderResponseMessage:
                    writer.WriteValue("CreateFolderResponseMessage");
                    return;
                case ItemsChoiceType4.CreateItemResponseMessage:
                    writer.WriteValue("CreateItemResponseMessage");
                    return;
                case ItemsChoiceType4.CreateManagedFolderResponseMessage:
                    writer.WriteValue("CreateManagedFolderResponseMessage");
                    return;
                case ItemsChoiceType4.CreateUserConfigurationResponseMessage:
                    writer.WriteValue("CreateUserConfigurationResponseMessage");
                    return;
                case ItemsChoiceType4.DeleteAttachmentResponseMessage:
                    writer.WriteValue("DeleteAttachmentResponseMessage");
                    return;
                case ItemsChoiceType4.DeleteFolderResponseMessage:
                    writer.WriteValue("DeleteFolderResponseMessage");
                    return;
                case ItemsChoiceType4.DeleteItemResponseMessage:
                    writer.WriteValue("DeleteItemResponseMessage");
                    return;
                case ItemsChoiceType4.DeleteUserConfigurationResponseMessage:
                    writer.WriteValue("DeleteUserConfigurationResponseMessage");
                    return;
                case ItemsChoiceType4.EmptyFolderResponseMessage:
                    writer.WriteValue("EmptyFolderResponseMessage");
                    return;
                // The capital DL is part of the text. XML string comparison is case-sensitive, so
                // a spelling like ExpandDlResponseMessage would be a different value.
                case ItemsChoiceType4.ExpandDLResponseMessage:
                    writer.WriteValue("ExpandDLResponseMessage");
                    return;
                case ItemsChoiceType4.ExportItemsResponseMessage:
                    writer.WriteValue("ExportItemsResponseMessage");
                    return;
                case ItemsChoiceType4.FindFolderResponseMessage:
                    writer.WriteValue("FindFolderResponseMessage");
                    return;
                case ItemsChoiceType4.FindItemResponseMessage:
                    writer.WriteValue("FindItemResponseMessage");
                    return;
                case ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage:
                    writer.WriteValue("FindMailboxStatisticsByKeywordsResponseMessage");
                    return;
                case ItemsChoiceType4.FindPeopleResponseMessage:
                    writer.WriteValue("FindPeopleResponseMessage");
                    return;
                case ItemsChoiceType4.GetAppManifestsResponseMessage:
                    writer.WriteValue("GetAppManifestsResponseMessage");
                    return;
                case ItemsChoiceType4.GetAttachmentResponseMessage:
                    writer.WriteValue("GetAttachmentResponseMessage");
                    return;
                case ItemsChoiceType4.GetClientAccessTokenResponseMessage:
                    writer.WriteValue("GetClientAccessTokenResponseMessage");
                    return;
                case ItemsChoiceType4.GetClientExtensionResponseMessage:
                    writer.WriteValue("GetClientExtensionResponseMessage");
                    return;
                case ItemsChoiceType4.GetConversationItemsResponseMessage:
                    writer.WriteValue("GetConversationItemsResponseMessage");
                    return;
                case ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage:
                    writer.WriteValue("GetDiscoverySearchConfigurationResponseMessage");
                    return;
                case ItemsChoiceType4.GetEncryptionConfigurationResponseMessage:
                    writer.WriteValue("GetEncryptionConfigurationResponseMessage");
                    return;
                case ItemsChoiceType4.GetEventsResponseMessage:
                    writer.WriteValue("GetEventsResponseMessage");
                    return;
                case ItemsChoiceType4.GetFolderResponseMessage:
                    writer.WriteValue("GetFolderResponseMessage");
                    return;
                case ItemsChoiceType4.GetHoldOnMailboxesResponseMessage:
                    writer.WriteValue("GetHoldOnMailboxesResponseMessage");
                    return;
                case ItemsChoiceType4.GetItemResponseMessage:
                    writer.WriteValue("GetItemResponseMessage");
                    return;
                case ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage:
                    writer.WriteValue("GetNonIndexableItemDetailsResponseMessage");
                    return;
                case ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage:
                    writer.WriteValue("GetNonIndexableItemStatisticsResponseMessage");
                    return;
                // Five members end in Response instead of ResponseMessage: this one,
                // GetRemindersResponse, GetRoomListsResponse, GetRoomsResponse and
                // PerformReminderActionResponse. Their text is copied exactly, so the suffix must
                // not be made to match the others.
                case ItemsChoiceType4.GetPasswordExpirationDateResponse:
                    writer.WriteValue("GetPasswordExpirationDateResponse");
                    return;
                case ItemsChoiceType4.GetPersonaResponseMessage:
                    writer.WriteValue("GetPersonaResponseMessage");
                    return;
                case ItemsChoiceType4.GetRemindersResponse:
                    writer.WriteValue("GetRemindersResponse");
                    return;
                case ItemsChoiceType4.GetRoomListsResponse:
                    writer.WriteValue("GetRoomListsResponse");
                    return;
                case ItemsChoiceType4.GetRoomsResponse:
                    writer.WriteValue("GetRoomsResponse");
                    return;
                case ItemsChoiceType4.GetSearchableMailboxesResponseMessage:
                    writer.WriteValue("GetSearchableMailboxesResponseMessage");
                    return;
                case ItemsChoiceType4.GetServerTimeZonesResponseMessage:
                    writer.WriteValue("GetServerTimeZonesResponseMessage");
                    return;
                case ItemsChoiceType4.GetSharingFolderResponseMessage:
                    writer.WriteValue("GetSharingFolderResponseMessage");
                    return;
                case ItemsChoiceType4.GetSharingMetadataResponseMessage:
                    writer.WriteValue("GetSharingMetadataResponseMessage");
                    return;
                case ItemsChoiceType4.GetStreamingEventsResponseMessage:
                    writer.WriteValue("GetStreamingEventsResponseMessage");
                    return;
                case ItemsChoiceType4.GetUserConfigurationResponseMessage:
                    writer.WriteValue("GetUserConfigurationResponseMessage");
                    return;
                case ItemsChoiceType4.GetUserPhotoResponseMessage:
                    writer.WriteValue("GetUserPhotoResponseMessage");
                    return;
                case ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage:
                    writer.WriteValue("GetUserRetentionPolicyTagsResponseMessage");
                    return;
                case ItemsChoiceType4.MarkAllItemsAsReadResponseMessage:
                    writer.WriteValue("MarkAllItemsAsReadResponseMessage");
                    return;
                case ItemsChoiceType4.MarkAsJunkResponseMessage:
                    writer.WriteValue("MarkAsJunkResponseMessage");
                    return;
                case ItemsChoiceType4.MoveFolderResponseMessage:
                    writer.WriteValue("MoveFolderResponseMessage");
                    return;
                case ItemsChoiceType4.MoveItemResponseMessage:
                    writer.WriteValue("MoveItemResponseMessage");
                    return;
                case ItemsChoiceType4.PerformReminderActionResponse:
                    writer.WriteValue("PerformReminderActionResponse");
                    return;
                case ItemsChoiceType4.RefreshSharingFolderResponseMessage:
                    writer.WriteValue("RefreshSharingFolderResponseMessage");
                    return;
                case ItemsChoiceType4.ResolveNamesResponseMessage:
                    writer.WriteValue("ResolveNamesResponseMessage");
                    return;
                case ItemsChoiceType4.SearchMailboxesResponseMessage:
                    writer.WriteValue("SearchMailboxesResponseMessage");
                    return;
                case ItemsChoiceType4.SendItemResponseMessage:
                    writer.WriteValue("SendItemResponseMessage");
                    return;
                case ItemsChoiceType4.SendNotificationResponseMessage:
                    writer.WriteValue("SendNotificationResponseMessage");
                    return;
                case ItemsChoiceType4.SetClientExtensionResponseMessage:
                    writer.WriteValue("SetClientExtensionResponseMessage");
                    return;
                case ItemsChoiceType4.SetEncryptionConfigurationResponseMessage:
                    writer.WriteValue("SetEncryptionConfigurationResponseMessage");
                    return;
                case ItemsChoiceType4.SetHoldOnMailboxesResponseMessage:
                    writer.WriteValue("SetHoldOnMailboxesResponseMessage");
                    return;
                case ItemsChoiceType4.SubscribeResponseMessage:
                    writer.WriteValue("SubscribeResponseMessage");
                    return;
                case ItemsChoiceType4.SyncFolderHierarchyResponseMessage:
                    writer.WriteValue("SyncFolderHierarchyResponseMessage");
                    return;
                case ItemsChoiceType4.SyncFolderItemsResponseMessage:
                    writer.WriteValue("SyncFolderItemsResponseMessage");
                    return;
                case ItemsChoiceType4.UnsubscribeResponseMessage:
                    writer.WriteValue("UnsubscribeResponseMessage");
                    return;
                case ItemsChoiceType4.UpdateFolderResponseMessage:
                    writer.WriteValue("UpdateFolderResponseMessage");
                    return;
                case ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage:
                    writer.WriteValue("UpdateItemInRecoverableItemsResponseMessage");
                    return;
                case ItemsChoiceType4.UpdateItemResponseMessage:
                    writer.WriteValue("UpdateItemResponseMessage");
                    return;
                case ItemsChoiceType4.UpdateMailboxAssociationResponseMessage:
                    writer.WriteValue("UpdateMailboxAssociationResponseMessage");
                    return;
                case ItemsChoiceType4.UpdateUserConfigurationResponseMessage:
                    writer.WriteValue("UpdateUserConfigurationResponseMessage");
                    return;
                case ItemsChoiceType4.UploadItemsResponseMessage:
                    writer.WriteValue("UploadItemsResponseMessage");
                    return;
                // Reached by any value with no case, such as (ItemsChoiceType4)9999 when no member
                // has that number. string.Format fills {0} from the enum's ToString, so the
                // message reads "Argument value '9999' is out of range of valid values.", and
                // ParamName is "value".
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Gives the same mapping as WriteValue but returns the text instead of writing it. For
        /// example, ItemsChoiceType4.GetItemResponseMessage yields "GetItemResponseMessage". Adding
        /// a member means adding a case in both switches, or one method throws where the other
        /// succeeds.
        /// </summary>
        public static string ToXmlString(ItemsChoiceType4 value)
        {
            // Each case returns its literal directly. C# requires every path of a string-returning
            // method to return or throw, and the default branch covers the remaining values by
            // throwing.
            switch (value)
            {
                case ItemsChoiceType4.ApplyConversationActionResponseMessage:
                    return "ApplyConversationActionResponseMessage";
                case ItemsChoiceType4.ArchiveItemResponseMessage:
                    return "ArchiveItemResponseMessage";
                case ItemsChoiceType4.ConvertIdResponseMessage:
                    return "ConvertIdResponseMessage";
                case ItemsChoiceType4.CopyFolderResponseMessage:
                    return "CopyFolderResponseMessage";
                case ItemsChoiceType4.CopyItemResponseMessage:
                    return "CopyItemResponseMessage";
                case ItemsChoiceType4.CreateAttachmentResponseMessage:
                    return "CreateAttachmentResponseMessage";
                case ItemsChoiceType4.CreateFolderPathResponseMessage:
                    return "CreateFolderPathResponseMessage";
                case ItemsChoiceType4.CreateFolderResponseMessage:
                    return "CreateFolderResponseMessage";
                case ItemsChoiceType4.CreateItemResponseMessage:
                    return "CreateItemResponseMessage";
                case ItemsChoiceType4.CreateManagedFolderResponseMessage:
                    return "CreateManagedFolderResponseMessage";
                case ItemsChoiceType4.CreateUserConfigurationResponseMessage:
                    return "CreateUserConfigurationResponseMessage";
                case ItemsChoiceType4.DeleteAttachmentResponseMessage:
                    return "DeleteAttachmentResponseMessage";
                case ItemsChoiceType4.DeleteFolderResponseMessage:
                    return "DeleteFolderResponseMessage";
                case ItemsChoiceType4.DeleteItemResponseMessage:
                    return "DeleteItemResponseMessage";
                case ItemsChoiceType4.DeleteUserConfigurationResponseMessage:
                    return "DeleteUserConfigurationResponseMessage";
                case ItemsChoiceType4.EmptyFolderResponseMessage:
                    return "EmptyFolderResponseMessage";
                case ItemsChoiceType4.ExpandDLResponseMessage:
                    return "ExpandDLResponseMessage";
                case ItemsChoiceType4.ExportItemsResponseMessage:
                    return "ExportItemsResponseMessage";
                case ItemsChoiceType4.FindFolderResponseMessage:
                    return "FindFolderResponseMessage";
                case ItemsChoiceType4.FindItemResponseMessage:
                    return "FindItemResponseMessage";
                case ItemsChoiceType4.FindMailboxStatisticsByKeywordsResponseMessage:
                    return "FindMailboxStatisticsByKeywordsResponseMessage";
                case ItemsChoiceType4.FindPeopleResponseMessage:
                    return "FindPeopleResponseMessage";
                case ItemsChoiceType4.GetAppManifestsResponseMessage:
                    return "GetAppManifestsResponseMessage";
                case ItemsChoiceType4.GetAttachmentResponseMessage:
                    return "GetAttachmentResponseMessage";
                case ItemsChoiceType4.GetClientAccessTokenResponseMessage:
                    return "GetClientAccessTokenResponseMessage";
                case ItemsChoiceType4.GetClientExtensionResponseMessage:
                    return "GetClientExtensionResponseMessage";
                case ItemsChoiceType4.GetConversationItemsResponseMessage:
                    return "GetConversationItemsResponseMessage";
                case ItemsChoiceType4.GetDiscoverySearchConfigurationResponseMessage:
                    return "GetDiscoverySearchConfigurationResponseMessage";
                case ItemsChoiceType4.GetEncryptionConfigurationResponseMessage:
                    return "GetEncryptionConfigurationResponseMessage";
                case ItemsChoiceType4.GetEventsResponseMessage:
                    return "GetEventsResponseMessage";
                case ItemsChoiceType4.GetFolderResponseMessage:
                    return "GetFolderResponseMessage";
                case ItemsChoiceType4.GetHoldOnMailboxesResponseMessage:
                    return "GetHoldOnMailboxesResponseMessage";
                case ItemsChoiceType4.GetItemResponseMessage:
                    return "GetItemResponseMessage";
                case ItemsChoiceType4.GetNonIndexableItemDetailsResponseMessage:
                    return "GetNonIndexableItemDetailsResponseMessage";
                case ItemsChoiceType4.GetNonIndexableItemStatisticsResponseMessage:
                    return "GetNonIndexableItemStatisticsResponseMessage";
                // As in WriteValue, the shorter Response suffix is returned unchanged. Any code
                // that compares this text must expect both suffix forms.
                case ItemsChoiceType4.GetPasswordExpirationDateResponse:
                    return "GetPasswordExpirationDateResponse";
                case ItemsChoiceType4.GetPersonaResponseMessage:
                    return "GetPersonaResponseMessage";
                case ItemsChoiceType4.GetRemindersResponse:
                    return "GetRemindersResponse";
                case ItemsChoiceType4.GetRoomListsResponse:
                    return "GetRoomListsResponse";
                case ItemsChoiceType4.GetRoomsResponse:
                    return "GetRoomsResponse";
                case ItemsChoiceType4.GetSearchableMailboxesResponseMessage:
                    return "GetSearchableMailboxesResponseMessage";
                case ItemsChoiceType4.GetServerTimeZonesResponseMessage:
                    return "GetServerTimeZonesResponseMessage";
                case ItemsChoiceType4.GetSharingFolderResponseMessage:
                    return "GetSharingFolderResponseMessage";
                case ItemsChoiceType4.GetSharingMetadataResponseMessage:
                    return "GetSharingMetadataResponseMessage";
                case ItemsChoiceType4.GetStreamingEventsResponseMessage:
                    return "GetStreamingEventsResponseMessage";
                case ItemsChoiceType4.GetUserConfigurationResponseMessage:
                    return "GetUserConfigurationResponseMessage";
                case ItemsChoiceType4.GetUserPhotoResponseMessage:
                    return "GetUserPhotoResponseMessage";
                case ItemsChoiceType4.GetUserRetentionPolicyTagsResponseMessage:
                    return "GetUserRetentionPolicyTagsResponseMessage";
                case ItemsChoiceType4.MarkAllItemsAsReadResponseMessage:
                    return "MarkAllItemsAsReadResponseMessage";
                case ItemsChoiceType4.MarkAsJunkResponseMessage:
                    return "MarkAsJunkResponseMessage";
                case ItemsChoiceType4.MoveFolderResponseMessage:
                    return "MoveFolderResponseMessage";
                case ItemsChoiceType4.MoveItemResponseMessage:
                    return "MoveItemResponseMessage";
                case ItemsChoiceType4.PerformReminderActionResponse:
                    return "PerformReminderActionResponse";
                case ItemsChoiceType4.RefreshSharingFolderResponseMessage:
                    return "RefreshSharingFolderResponseMessage";
                case ItemsChoiceType4.ResolveNamesResponseMessage:
                    return "ResolveNamesResponseMessage";
                case ItemsChoiceType4.SearchMailboxesResponseMessage:
                    return "SearchMailboxesResponseMessage";
                case ItemsChoiceType4.SendItemResponseMessage:
                    return "SendItemResponseMessage";
                case ItemsChoiceType4.SendNotificationResponseMessage:
                    return "SendNotificationResponseMessage";
                case ItemsChoiceType4.SetClientExtensionResponseMessage:
                    return "SetClientExtensionResponseMessage";
                case ItemsChoiceType4.SetEncryptionConfigurationResponseMessage:
                    return "SetEncryptionConfigurationResponseMessage";
                case ItemsChoiceType4.SetHoldOnMailboxesResponseMessage:
                    return "SetHoldOnMailboxesResponseMessage";
                case ItemsChoiceType4.SubscribeResponseMessage:
                    return "SubscribeResponseMessage";
                case ItemsChoiceType4.SyncFolderHierarchyResponseMessage:
                    return "SyncFolderHierarchyResponseMessage";
                case ItemsChoiceType4.SyncFolderItemsResponseMessage:
                    return "SyncFolderItemsResponseMessage";
                case ItemsChoiceType4.UnsubscribeResponseMessage:
                    return "UnsubscribeResponseMessage";
                case ItemsChoiceType4.UpdateFolderResponseMessage:
                    return "UpdateFolderResponseMessage";
                case ItemsChoiceType4.UpdateItemInRecoverableItemsResponseMessage:
                    return "UpdateItemInRecoverableItemsResponseMessage";
                case ItemsChoiceType4.UpdateItemResponseMessage:
                    return "UpdateItemResponseMessage";
                case ItemsChoiceType4.UpdateMailboxAssociationResponseMessage:
                    return "UpdateMailboxAssociationResponseMessage";
                case ItemsChoiceType4.UpdateUserConfigurationResponseMessage:
                    return "UpdateUserConfigurationResponseMessage";
                case ItemsChoiceType4.UploadItemsResponseMessage:
                    return "UploadItemsResponseMessage";
                // This error matches WriteValue's exactly, so callers see the same exception type,
                // parameter name and message whichever of the two methods they use.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the three SetClientExtensionActionIdType members, Install, Uninstall and Configure,
    /// to text identical to their names. The same three cases appear in both methods below.
    /// </summary>
    internal class SetClientExtensionActionIdTypeConverter
    {
        /// <summary>
        /// Writes one of three literals to writer. Nothing is written for a value outside the three
        /// cases, because the default branch throws first.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, SetClientExtensionActionIdType value)
        {
            switch (value)
            {
                // Each branch writes once and returns. A call therefore never leaves two values
                // side by side in the writer's output.
                case SetClientExtensionActionIdType.Install:
                    writer.WriteValue("Install");
                    return;
                case SetClientExtensionActionIdType.Uninstall:
                    writer.WriteValue("Uninstall");
                    return;
                case SetClientExtensionActionIdType.Configure:
                    writer.WriteValue("Configure");
                    return;
                // A number cast to the enum that matches none of the three members lands here. The
                // message shows that number, because the enum's ToString falls back to the numeric
                // form when no member has it.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns "Install", "Uninstall" or "Configure" for the matching member. For example,
        /// SetClientExtensionActionIdType.Configure gives "Configure".
        /// </summary>
        public static string ToXmlString(SetClientExtensionActionIdType value)
        {
            switch (value)
            {
                case SetClientExtensionActionIdType.Install:
                    return "Install";
                case SetClientExtensionActionIdType.Uninstall:
                    return "Uninstall";
                case SetClientExtensionActionIdType.Configure:
                    return "Configure";
                // Throws the same ArgumentOutOfRangeException as WriteValue, with the same message
                // and parameter name "value", so both paths reject exactly the same inputs.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the two PreviewItemBaseShapeType members to text. "Default" is also produced by
    /// DefaultShapeNamesType.Default further down, so the text alone does not tell which enum it
    /// came from.
    /// </summary>
    internal class PreviewItemBaseShapeTypeConverter
    {
        /// <summary>
        /// Writes "Default" or "Compact" through writer.WriteValue. Any other value throws before
        /// writing.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, PreviewItemBaseShapeType value)
        {
            switch (value)
            {
                case PreviewItemBaseShapeType.Default:
                    writer.WriteValue("Default");
                    return;
                case PreviewItemBaseShapeType.Compact:
                    writer.WriteValue("Compact");
                    return;
                // Only Default and Compact have cases, so any other number cast to this enum is
                // rejected here with the number shown in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the same two-way mapping. PreviewItemBaseShapeType.Compact returns
        /// "Compact", and any other value throws.
        /// </summary>
        public static string ToXmlString(PreviewItemBaseShapeType value)
        {
            switch (value)
            {
                case PreviewItemBaseShapeType.Default:
                    return "Default";
                case PreviewItemBaseShapeType.Compact:
                    return "Compact";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts ReminderActionType to text. Two members have cases, Dismiss and Snooze, each
    /// written exactly as named.
    /// </summary>
    internal class ReminderActionTypeConverter
    {
        /// <summary>
        /// Writes "Dismiss" or "Snooze" into the writer at its current position. Any other value
        /// throws ArgumentOutOfRangeException without writing.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, ReminderActionType value)
        {
            switch (value)
            {
                case ReminderActionType.Dismiss:
                    writer.WriteValue("Dismiss");
                    return;
                case ReminderActionType.Snooze:
                    writer.WriteValue("Snooze");
                    return;
                // For example, (ReminderActionType)7 reaches this branch if no member has that
                // number, and the message becomes "Argument value '7' is out of range of valid
                // values."
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same two literals as WriteValue. Any change to one switch needs the matching
        /// change in the other.
        /// </summary>
        public static string ToXmlString(ReminderActionType value)
        {
            switch (value)
            {
                case ReminderActionType.Dismiss:
                    return "Dismiss";
                case ReminderActionType.Snooze:
                    return "Snooze";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the five MeetingAttendeeType members, Organizer, Required, Optional, Room and
    /// Resource, to text matching their names. Both methods list the cases in that same order.
    /// </summary>
    internal class MeetingAttendeeTypeConverter
    {
        /// <summary>
        /// Writes the single literal chosen by the switch. Room and Resource are separate cases,
        /// each with its own text.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, MeetingAttendeeType value)
        {
            switch (value)
            {
                case MeetingAttendeeType.Organizer:
                    writer.WriteValue("Organizer");
                    return;
                case MeetingAttendeeType.Required:
                    writer.WriteValue("Required");
                    return;
                case MeetingAttendeeType.Optional:
                    writer.WriteValue("Optional");
                    return;
                case MeetingAttendeeType.Room:
                    writer.WriteValue("Room");
                    return;
                case MeetingAttendeeType.Resource:
                    writer.WriteValue("Resource");
                    return;
                // Any value outside the five cases, including a number no member has, throws here.
                // Nothing has been written to writer by that point.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the attendee text as a string. For example, MeetingAttendeeType.Optional gives
        /// "Optional", and a value with no case throws the same exception as WriteValue.
        /// </summary>
        public static string ToXmlString(MeetingAttendeeType value)
        {
            switch (value)
            {
                case MeetingAttendeeType.Organizer:
                    return "Organizer";
                case MeetingAttendeeType.Required:
                    return "Required";
                case MeetingAttendeeType.Optional:
                    return "Optional";
                case MeetingAttendeeType.Room:
                    return "Room";
                case MeetingAttendeeType.Resource:
                    return "Resource";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the seven NotificationEventTypeType members to text. Each literal ends in Event and
    /// matches the member name.
    /// </summary>
    internal class NotificationEventTypeTypeConverter
    {
        /// <summary>
        /// Writes the event text for value. FreeBusyChangedEvent is listed last rather than
        /// alphabetically, which has no effect on the result.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, NotificationEventTypeType value)
        {
            switch (value)
            {
                case NotificationEventTypeType.CopiedEvent:
                    writer.WriteValue("CopiedEvent");
                    return;
                case NotificationEventTypeType.CreatedEvent:
                    writer.WriteValue("CreatedEvent");
                    return;
                case NotificationEventTypeType.DeletedEvent:
                    writer.WriteValue("DeletedEvent");
                    return;
                case NotificationEventTypeType.ModifiedEvent:
                    writer.WriteValue("ModifiedEvent");
                    return;
                case NotificationEventTypeType.MovedEvent:
                    writer.WriteValue("MovedEvent");
                    return;
                // NewMailEvent keeps its exact capitalisation. The text is written verbatim, so a
                // change in case would produce a different string.
                case NotificationEventTypeType.NewMailEvent:
                    writer.WriteValue("NewMailEvent");
                    return;
                case NotificationEventTypeType.FreeBusyChangedEvent:
                    writer.WriteValue("FreeBusyChangedEvent");
                    return;
                // Values with no case, such as a number cast to the enum, are rejected here with
                // the number in the message.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// String form of the event mapping. For example, NotificationEventTypeType.MovedEvent
        /// returns "MovedEvent", and the cases are in the same order as in WriteValue.
        /// </summary>
        public static string ToXmlString(NotificationEventTypeType value)
        {
            switch (value)
            {
                case NotificationEventTypeType.CopiedEvent:
                    return "CopiedEvent";
                case NotificationEventTypeType.CreatedEvent:
                    return "CreatedEvent";
                case NotificationEventTypeType.DeletedEvent:
                    return "DeletedEvent";
                case NotificationEventTypeType.ModifiedEvent:
                    return "ModifiedEvent";
                case NotificationEventTypeType.MovedEvent:
                    return "MovedEvent";
                case NotificationEventTypeType.NewMailEvent:
                    return "NewMailEvent";
                case NotificationEventTypeType.FreeBusyChangedEvent:
                    return "FreeBusyChangedEvent";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the three BodyTypeResponseType members to text, writing HTML in capitals exactly as
    /// the member is named.
    /// </summary>
    internal class BodyTypeResponseTypeConverter
    {
        /// <summary>
        /// Writes "Best", "HTML" or "Text". The literal is what counts, so "Html" would not be an
        /// equivalent spelling.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, BodyTypeResponseType value)
        {
            switch (value)
            {
                case BodyTypeResponseType.Best:
                    writer.WriteValue("Best");
                    return;
                case BodyTypeResponseType.HTML:
                    writer.WriteValue("HTML");
                    return;
                case BodyTypeResponseType.Text:
                    writer.WriteValue("Text");
                    return;
                // A value outside Best, HTML and Text throws here before the writer is used.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the body type text. For example, BodyTypeResponseType.HTML gives "HTML", and any
        /// value without a case throws.
        /// </summary>
        public static string ToXmlString(BodyTypeResponseType value)
        {
            switch (value)
            {
                case BodyTypeResponseType.Best:
                    return "Best";
                case BodyTypeResponseType.HTML:
                    return "HTML";
                case BodyTypeResponseType.Text:
                    return "Text";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the four ModernGroupTypeType members, None, Private, Secret and Public, to text.
    /// None is a real case that produces the word "None", not an empty or missing value.
    /// </summary>
    internal class ModernGroupTypeTypeConverter
    {
        /// <summary>
        /// Writes the group type text. Because None is written as "None", a caller that wants to
        /// leave the value out must check for it before calling.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, ModernGroupTypeType value)
        {
            switch (value)
            {
                case ModernGroupTypeType.None:
                    writer.WriteValue("None");
                    return;
                case ModernGroupTypeType.Private:
                    writer.WriteValue("Private");
                    return;
                case ModernGroupTypeType.Secret:
                    writer.WriteValue("Secret");
                    return;
                case ModernGroupTypeType.Public:
                    writer.WriteValue("Public");
                    return;
                // Throws for any value outside the four cases, with the value's ToString output in
                // the message.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same four literals. ModernGroupTypeType.None returns "None", not null or an
        /// empty string.
        /// </summary>
        public static string ToXmlString(ModernGroupTypeType value)
        {
            switch (value)
            {
                case ModernGroupTypeType.None:
                    return "None";
                case ModernGroupTypeType.Private:
                    return "Private";
                case ModernGroupTypeType.Secret:
                    return "Secret";
                case ModernGroupTypeType.Public:
                    return "Public";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the three DefaultShapeNamesType members, IdOnly, Default and AllProperties, to text
    /// equal to their names.
    /// </summary>
    internal class DefaultShapeNamesTypeConverter
    {
        /// <summary>
        /// Writes one of the three shape names. "Default" here is the same text
        /// PreviewItemBaseShapeTypeConverter writes for its own Default member.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, DefaultShapeNamesType value)
        {
            switch (value)
            {
                case DefaultShapeNamesType.IdOnly:
                    writer.WriteValue("IdOnly");
                    return;
                case DefaultShapeNamesType.Default:
                    writer.WriteValue("Default");
                    return;
                case DefaultShapeNamesType.AllProperties:
                    writer.WriteValue("AllProperties");
                    return;
                // A value outside the three cases throws, so nothing is written for it.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the shape name as a string. For example, DefaultShapeNamesType.IdOnly gives
        /// "IdOnly", and the default branch matches WriteValue's.
        /// </summary>
        public static string ToXmlString(DefaultShapeNamesType value)
        {
            switch (value)
            {
                case DefaultShapeNamesType.IdOnly:
                    return "IdOnly";
                case DefaultShapeNamesType.Default:
                    return "Default";
                case DefaultShapeNamesType.AllProperties:
                    return "AllProperties";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the nine ConversationActionTypeType members to text. The three Always cases come
    /// first, then Delete, Move, Copy, SetReadState, SetRetentionPolicy and Flag.
    /// </summary>
    internal class ConversationActionTypeTypeConverter
    {
        /// <summary>
        /// Writes the action text for value. AlwaysDelete and Delete are distinct cases with
        /// distinct text, so neither stands for the other.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, ConversationActionTypeType value)
        {
            switch (value)
            {
                case ConversationActionTypeType.AlwaysCategorize:
                    writer.WriteValue("AlwaysCategorize");
                    return;
                case ConversationActionTypeType.AlwaysDelete:
                    writer.WriteValue("AlwaysDelete");
                    return;
                case ConversationActionTypeType.AlwaysMove:
                    writer.WriteValue("AlwaysMove");
                    return;
                case ConversationActionTypeType.Delete:
                    writer.WriteValue("Delete");
                    return;
                case ConversationActionTypeType.Move:
                    writer.WriteValue("Move");
                    return;
                case ConversationActionTypeType.Copy:
                    writer.WriteValue("Copy");
                    return;
                case ConversationActionTypeType.SetReadState:
                    writer.WriteValue("SetReadState");
                    return;
                case ConversationActionTypeType.SetRetentionPolicy:
                    writer.WriteValue("SetRetentionPolicy");
                    return;
                case ConversationActionTypeType.Flag:
                    writer.WriteValue("Flag");
                    return;
                // Any value outside the nine cases throws here before writing, including a
                // combination of members or a number cast to the enum.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the action text. For example, ConversationActionTypeType.SetReadState gives
        /// "SetReadState", and the case order matches WriteValue.
        /// </summary>
        public static string ToXmlString(ConversationActionTypeType value)
        {
            switch (value)
            {
                case ConversationActionTypeType.AlwaysCategorize:
                    return "AlwaysCategorize";
                case ConversationActionTypeType.AlwaysDelete:
                    return "AlwaysDelete";
                case ConversationActionTypeType.AlwaysMove:
                    return "AlwaysMove";
                case ConversationActionTypeType.Delete:
                    return "Delete";
                case ConversationActionTypeType.Move:
                    return "Move";
                case ConversationActionTypeType.Copy:
                    return "Copy";
                case ConversationActionTypeType.SetReadState:
                    return "SetReadState";
                case ConversationActionTypeType.SetRetentionPolicy:
                    return "SetRetentionPolicy";
                case ConversationActionTypeType.Flag:
                    return "Flag";
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }

    /// <summary>
    /// Converts the three DisposalType members, HardDelete, SoftDelete and MoveToDeletedItems, to
    /// text matching their names.
    /// </summary>
    internal class DisposalTypeConverter
    {
        /// <summary>
        /// Writes the disposal text. Each case writes once and returns, so exactly one literal
        /// reaches writer for a valid value.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, DisposalType value)
        {
            switch (value)
            {
                case DisposalType.HardDelete:
                    writer.WriteValue("HardDelete");
                    return;
                case DisposalType.SoftDelete:
                    writer.WriteValue("SoftDelete");
                    return;
                case DisposalType.MoveToDeletedItems:
                    writer.WriteValue("MoveToDeletedItems");
                    return;
                // A value outside the three cases throws ArgumentOutOfRangeException with
                // parameter name "value", and the writer is left untouched.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the disposal text. For example, DisposalType.MoveToDeletedItems gives
        /// "MoveToDeletedItems".
        /// </summary>
        public static string ToXmlString(DisposalType value)
        {
            switch (value)
            {
                case DisposalType.HardDelete:
                    return "HardDelete";
                case DisposalType.SoftDelete:
                    return "SoftDelete";
                case DisposalType.MoveToDeletedItems:
                    return "MoveToDeletedItems";
                // Mirrors WriteValue's error, so both methods accept and reject the same
                // DisposalType values.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
    #endregion
}
