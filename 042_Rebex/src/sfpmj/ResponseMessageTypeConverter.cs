/*
 * Maps each of 71 jzivk members to the XML name of a response element. WriteValue writes the name
 * into the caller's XmlWriter, and ToXmlValue returns it as a string. Both switches list the same
 * 71 members in the same order, and the cases run in alphabetical order of their output strings.
 * Any value outside that table throws ArgumentOutOfRangeException from either method, and nothing
 * is written first.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    /// <summary>
    /// The class is a static lookup with no fields and no state between calls. The same jzivk value
    /// always yields the same text from both methods.
    /// </summary>
    internal class ResponseMessageTypeConverter {
        /// <summary>
        /// The name goes to XmlWriter.WriteValue as one string at the writer's current position, so
        /// the caller must have opened the element or attribute that should hold it. When value is
        /// listed and xml is null, the call fails with NullReferenceException at the write. An
        /// unlisted value fails with ArgumentOutOfRangeException first.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter xml, jzivk value) {
            // The string for each member is spelled out in full, with no prefix or suffix added in
            // code. That is why the few names ending in "Response" rather than "ResponseMessage"
            // need no special handling.
            switch(value) {
                // The cases follow the alphabetical order of the strings they write, and each
                // string is distinct. When adding a member, place it by its name and add the same
                // case at the matching spot in ToXmlValue.
                case jzivk.abdxc:
                    xml.WriteValue("ApplyConversationActionResponseMessage");
                    break;
                case jzivk.cease:
                    xml.WriteValue("ArchiveItemResponseMessage");
                    break;
                case jzivk.xtecc:
                    xml.WriteValue("ConvertIdResponseMessage");
                    break;
                case jzivk.drnvq:
                    xml.WriteValue("CopyFolderResponseMessage");
                    break;
                case jzivk.nfcuw:
                    xml.WriteValue("CopyItemResponseMessage");
                    break;
                case jzivk.pdglv:
                    xml.WriteValue("CreateAttachmentResponseMessage");
                    break;
                case jzivk.ogrgv:
                    // "CreateFolderPathResponseMessage" sorts before "CreateFolderResponseMessage"
                    // because 'P' comes before 'R'. This keeps the alphabetical order intact even
                    // though the shorter name looks like the base form.
                    xml.WriteValue("CreateFolderPathResponseMessage");
                    break;
                case jzivk.arzda:
                    xml.WriteValue("CreateFolderResponseMessage");
                    break;
                case jzivk.bqvty:
                    xml.WriteValue("CreateItemResponseMessage");
                    break;
                case jzivk.njtdq:
                    xml.WriteValue("CreateManagedFolderResponseMessage");
                    break;
                case jzivk.mxqek:
                    xml.WriteValue("CreateUserConfigurationResponseMessage");
                    break;
                case jzivk.hvgtm:
                    xml.WriteValue("DeleteAttachmentResponseMessage");
                    break;
                case jzivk.pokub:
                    xml.WriteValue("DeleteFolderResponseMessage");
                    break;
                case jzivk.xzqan:
                    xml.WriteValue("DeleteItemResponseMessage");
                    break;
                case jzivk.voibm:
                    xml.WriteValue("DeleteUserConfigurationResponseMessage");
                    break;
                case jzivk.mmvvk:
                    xml.WriteValue("EmptyFolderResponseMessage");
                    break;
                case jzivk.vxfnr:
                    // The name keeps the upper-case "DL" exactly as written. Text comparison is
                    // case-sensitive, so changing it to "Dl" would give a different value.
                    xml.WriteValue("ExpandDLResponseMessage");
                    break;
                case jzivk.kktbg:
                    xml.WriteValue("ExportItemsResponseMessage");
                    break;
                case jzivk.paibp:
                    xml.WriteValue("FindFolderResponseMessage");
                    break;
                case jzivk.bgsrc:
                    xml.WriteValue("FindItemResponseMessage");
                    break;
                // The longest names in the table, such as this one, are still written in a single
                // WriteValue call. There is no length limit here beyond what XmlWriter itself
                // accepts.
                case jzivk.bkjbl:
                    xml.WriteValue("FindMailboxStatisticsByKeywordsResponseMessage");
                    break;
                case jzivk.usnww:
                    xml.WriteValue("FindPeopleResponseMessage");
                    break;
                case jzivk.eefwf:
                    xml.WriteValue("GetAppManifestsResponseMessage");
                    break;
                case jzivk.lgiqe:
                    xml.WriteValue("GetAttachmentResponseMessage");
                    break;
                case jzivk.emxsp:
                    xml.WriteValue("GetClientAccessTokenResponseMessage");
                    break;
                case jzivk.jjepx:
                    xml.WriteValue("GetClientExtensionResponseMessage");
                    break;
                case jzivk.jpixo:
                    xml.WriteValue("GetConversationItemsResponseMessage");
                    break;
                case jzivk.hdhbd:
                    xml.WriteValue("GetDiscoverySearchConfigurationResponseMessage");
                    break;
                case jzivk.nxpfa:
                    xml.WriteValue("GetEncryptionConfigurationResponseMessage");
                    break;
                case jzivk.ixnyq:
                    xml.WriteValue("GetEventsResponseMessage");
                    break;
                case jzivk.pfjjr:
                    xml.WriteValue("GetFolderResponseMessage");
                    break;
                case jzivk.natww:
                    xml.WriteValue("GetHoldOnMailboxesResponseMessage");
                    break;
                case jzivk.wcffk:
                    xml.WriteValue("GetItemResponseMessage");
                    break;
                case jzivk.okyof:
                    xml.WriteValue("GetNonIndexableItemDetailsResponseMessage");
                    break;
                case jzivk.bjuyi:
                    xml.WriteValue("GetNonIndexableItemStatisticsResponseMessage");
                    break;
                // This is the first of five names in the table that end in "Response" rather than
                // "ResponseMessage". The others are "GetRemindersResponse",
                // "GetRoomListsResponse", "GetRoomsResponse" and "PerformReminderActionResponse".
                // Code that builds or parses these names by appending a fixed suffix would not
                // match them.
                case jzivk.hjagi:
                    xml.WriteValue("GetPasswordExpirationDateResponse");
                    break;
                case jzivk.jghrf:
                    xml.WriteValue("GetPersonaResponseMessage");
                    break;
                case jzivk.cyqwx:
                    xml.WriteValue("GetRemindersResponse");
                    break;
                // "GetRoomListsResponse" sorts before "GetRoomsResponse" because 'L' comes before
                // 's' in ordinal order. Both drop the "Message" suffix.
                case jzivk.hklxl:
                    xml.WriteValue("GetRoomListsResponse");
                    break;
                case jzivk.sdlfe:
                    xml.WriteValue("GetRoomsResponse");
                    break;
                case jzivk.gqckg:
                    xml.WriteValue("GetSearchableMailboxesResponseMessage");
                    break;
                case jzivk.mozje:
                    xml.WriteValue("GetServerTimeZonesResponseMessage");
                    break;
                case jzivk.ituoe:
                    xml.WriteValue("GetSharingFolderResponseMessage");
                    break;
                case jzivk.cnqeh:
                    xml.WriteValue("GetSharingMetadataResponseMessage");
                    break;
                case jzivk.nxexf:
                    xml.WriteValue("GetStreamingEventsResponseMessage");
                    break;
                case jzivk.acxcg:
                    xml.WriteValue("GetUserConfigurationResponseMessage");
                    break;
                case jzivk.quwha:
                    xml.WriteValue("GetUserPhotoResponseMessage");
                    break;
                case jzivk.mzomr:
                    xml.WriteValue("GetUserRetentionPolicyTagsResponseMessage");
                    break;
                case jzivk.qylgh:
                    xml.WriteValue("MarkAllItemsAsReadResponseMessage");
                    break;
                case jzivk.tiloj:
                    xml.WriteValue("MarkAsJunkResponseMessage");
                    break;
                case jzivk.llisb:
                    xml.WriteValue("MoveFolderResponseMessage");
                    break;
                case jzivk.xysjn:
                    xml.WriteValue("MoveItemResponseMessage");
                    break;
                // Another name without the "Message" suffix. ToXmlValue returns exactly the same
                // text for jzivk.xgchg.
                case jzivk.xgchg:
                    xml.WriteValue("PerformReminderActionResponse");
                    break;
                case jzivk.ikiql:
                    xml.WriteValue("RefreshSharingFolderResponseMessage");
                    break;
                case jzivk.trqkq:
                    xml.WriteValue("ResolveNamesResponseMessage");
                    break;
                case jzivk.ioffg:
                    xml.WriteValue("SearchMailboxesResponseMessage");
                    break;
                case jzivk.gomac:
                    xml.WriteValue("SendItemResponseMessage");
                    break;
                case jzivk.haupz:
                    xml.WriteValue("SendNotificationResponseMessage");
                    break;
                case jzivk.ghmbc:
                    xml.WriteValue("SetClientExtensionResponseMessage");
                    break;
                case jzivk.mmzuz:
                    xml.WriteValue("SetEncryptionConfigurationResponseMessage");
                    break;
                case jzivk.gxsht:
                    xml.WriteValue("SetHoldOnMailboxesResponseMessage");
                    break;
                case jzivk.pdrhs:
                    xml.WriteValue("SubscribeResponseMessage");
                    break;
                case jzivk.fyrpa:
                    xml.WriteValue("SyncFolderHierarchyResponseMessage");
                    break;
                case jzivk.kcfmi:
                    xml.WriteValue("SyncFolderItemsResponseMessage");
                    break;
                case jzivk.rqzeu:
                    xml.WriteValue("UnsubscribeResponseMessage");
                    break;
                case jzivk.teddj:
                    xml.WriteValue("UpdateFolderResponseMessage");
                    break;
                // "UpdateItemInRecoverableItemsResponseMessage" comes before
                // "UpdateItemResponseMessage" because 'I' sorts before 'R'. Both are distinct
                // members with distinct strings.
                case jzivk.dmqqa:
                    xml.WriteValue("UpdateItemInRecoverableItemsResponseMessage");
                    break;
                case jzivk.uxdoj:
                    xml.WriteValue("UpdateItemResponseMessage");
                    break;
                case jzivk.bpwsi:
                    xml.WriteValue("UpdateMailboxAssociationResponseMessage");
                    break;
                case jzivk.fktlh:
                    xml.WriteValue("UpdateUserConfigurationResponseMessage");
                    break;
                // The last case. "UploadItemsResponseMessage" sorts after the "Update…" names
                // because 'l' comes after 'd'.
                case jzivk.bycns:
                    xml.WriteValue("UploadItemsResponseMessage");
                    break;
                // Reached by any jzivk value not listed above, such as an integer cast to the enum
                // or a member added to jzivk without a case here. The exception names "value", and
                // njxjd.gdgwo receives the pattern and the value for the message.
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the name for value without writing it, for callers that need the text first, for
        /// example to compare it or pass it on. For example, jzivk.abdxc gives
        /// "ApplyConversationActionResponseMessage" and jzivk.hjagi gives
        /// "GetPasswordExpirationDateResponse".
        /// </summary>
        public static string ToXmlValue(jzivk value) {
            // This switch mirrors WriteValue case for case. A member present in only one of the
            // two switches converts through one method and throws through the other.
            switch(value) {
                // The same alphabetical order as in WriteValue, so comparing the two lists side by
                // side shows any case that is missing or out of place.
                case jzivk.abdxc:
                    return "ApplyConversationActionResponseMessage";
                case jzivk.cease:
                    return "ArchiveItemResponseMessage";
                case jzivk.xtecc:
                    return "ConvertIdResponseMessage";
                case jzivk.drnvq:
                    return "CopyFolderResponseMessage";
                case jzivk.nfcuw:
                    return "CopyItemResponseMessage";
                case jzivk.pdglv:
                    return "CreateAttachmentResponseMessage";
                case jzivk.ogrgv:
                    return "CreateFolderPathResponseMessage";
                case jzivk.arzda:
                    return "CreateFolderResponseMessage";
                case jzivk.bqvty:
                    return "CreateItemResponseMessage";
                case jzivk.njtdq:
                    return "CreateManagedFolderResponseMessage";
                case jzivk.mxqek:
                    return "CreateUserConfigurationResponseMessage";
                case jzivk.hvgtm:
                    return "DeleteAttachmentResponseMessage";
                case jzivk.pokub:
                    return "DeleteFolderResponseMessage";
                case jzivk.xzqan:
                    return "DeleteItemResponseMessage";
                case jzivk.voibm:
                    return "DeleteUserConfigurationResponseMessage";
                case jzivk.mmvvk:
                    return "EmptyFolderResponseMessage";
                case jzivk.vxfnr:
                    return "ExpandDLResponseMessage";
                case jzivk.kktbg:
                    return "ExportItemsResponseMessage";
                case jzivk.paibp:
                    return "FindFolderResponseMessage";
                case jzivk.bgsrc:
                    return "FindItemResponseMessage";
                case jzivk.bkjbl:
                    return "FindMailboxStatisticsByKeywordsResponseMessage";
                case jzivk.usnww:
                    return "FindPeopleResponseMessage";
                case jzivk.eefwf:
                    return "GetAppManifestsResponseMessage";
                case jzivk.lgiqe:
                    return "GetAttachmentResponseMessage";
                case jzivk.emxsp:
                    return "GetClientAccessTokenResponseMessage";
                case jzivk.jjepx:
                    return "GetClientExtensionResponseMessage";
                case jzivk.jpixo:
                    return "GetConversationItemsResponseMessage";
                case jzivk.hdhbd:
                    return "GetDiscoverySearchConfigurationResponseMessage";
                case jzivk.nxpfa:
                    return "GetEncryptionConfigurationResponseMessage";
                case jzivk.ixnyq:
                    return "GetEventsResponseMessage";
                case jzivk.pfjjr:
                    return "GetFolderResponseMessage";
                case jzivk.natww:
                    return "GetHoldOnMailboxesResponseMessage";
                case jzivk.wcffk:
                    return "GetItemResponseMessage";
                case jzivk.okyof:
                    return "GetNonIndexableItemDetailsResponseMessage";
                case jzivk.bjuyi:
                    return "GetNonIndexableItemStatisticsResponseMessage";
                // Returns "GetPasswordExpirationDateResponse" without the "Message" suffix,
                // matching WriteValue for jzivk.hjagi.
                case jzivk.hjagi:
                    return "GetPasswordExpirationDateResponse";
                case jzivk.jghrf:
                    return "GetPersonaResponseMessage";
                // "GetRemindersResponse", "GetRoomListsResponse" and "GetRoomsResponse" below also
                // lack "Message". Each matches the string WriteValue writes for the same member.
                case jzivk.cyqwx:
                    return "GetRemindersResponse";
                case jzivk.hklxl:
                    return "GetRoomListsResponse";
                case jzivk.sdlfe:
                    return "GetRoomsResponse";
                case jzivk.gqckg:
                    return "GetSearchableMailboxesResponseMessage";
                case jzivk.mozje:
                    return "GetServerTimeZonesResponseMessage";
                case jzivk.ituoe:
                    return "GetSharingFolderResponseMessage";
                case jzivk.cnqeh:
                    return "GetSharingMetadataResponseMessage";
                case jzivk.nxexf:
                    return "GetStreamingEventsResponseMessage";
                case jzivk.acxcg:
                    return "GetUserConfigurationResponseMessage";
                case jzivk.quwha:
                    return "GetUserPhotoResponseMessage";
                case jzivk.mzomr:
                    return "GetUserRetentionPolicyTagsResponseMessage";
                case jzivk.qylgh:
                    return "MarkAllItemsAsReadResponseMessage";
                case jzivk.tiloj:
                    return "MarkAsJunkResponseMessage";
                case jzivk.llisb:
                    return "MoveFolderResponseMessage";
                case jzivk.xysjn:
                    return "MoveItemResponseMessage";
                // Matches WriteValue's case for jzivk.xgchg. This is the last of the five names
                // without the "Message" suffix.
                case jzivk.xgchg:
                    return "PerformReminderActionResponse";
                case jzivk.ikiql:
                    return "RefreshSharingFolderResponseMessage";
                case jzivk.trqkq:
                    return "ResolveNamesResponseMessage";
                case jzivk.ioffg:
                    return "SearchMailboxesResponseMessage";
                case jzivk.gomac:
                    return "SendItemResponseMessage";
                case jzivk.haupz:
                    return "SendNotificationResponseMessage";
                case jzivk.ghmbc:
                    return "SetClientExtensionResponseMessage";
                case jzivk.mmzuz:
                    return "SetEncryptionConfigurationResponseMessage";
                case jzivk.gxsht:
                    return "SetHoldOnMailboxesResponseMessage";
                case jzivk.pdrhs:
                    return "SubscribeResponseMessage";
                case jzivk.fyrpa:
                    return "SyncFolderHierarchyResponseMessage";
                case jzivk.kcfmi:
                    return "SyncFolderItemsResponseMessage";
                case jzivk.rqzeu:
                    return "UnsubscribeResponseMessage";
                case jzivk.teddj:
                    return "UpdateFolderResponseMessage";
                // Returns a different string from jzivk.uxdoj just below, even though both names
                // start with "UpdateItem".
                case jzivk.dmqqa:
                    return "UpdateItemInRecoverableItemsResponseMessage";
                case jzivk.uxdoj:
                    return "UpdateItemResponseMessage";
                case jzivk.bpwsi:
                    return "UpdateMailboxAssociationResponseMessage";
                case jzivk.fktlh:
                    return "UpdateUserConfigurationResponseMessage";
                // The last case, matching the last case in WriteValue. Both switches hold 71
                // cases.
                case jzivk.bycns:
                    return "UploadItemsResponseMessage";
                // An unlisted value throws here rather than returning null or an empty string, so
                // callers never receive text for an unknown member.
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
