/*
 * Maps response element names to xwzyd members through one large case-sensitive switch, with one
 * case per accepted name. Each name returns exactly one member and no two cases share a string, so
 * the order of the cases never affects the result. Text outside the list throws
 * InvalidOperationException, whose message comes from gliwq.golsa with the value. This includes
 * null, an empty string, or a name that differs only in casing.
 */
using System;

namespace gnyis
{
    internal class ItemsChoiceType4Parser
    {
        public static xwzyd Parse(string value)
        {
            switch (value)
            {
                // The cases run in alphabetical order of the element name, which only aids
                // reading. A string switch selects by equality, so reordering the cases changes
                // nothing.
                case "ApplyConversationActionResponseMessage":
                    return xwzyd.vvtuf;
                case "ArchiveItemResponseMessage":
                    return xwzyd.ueyjo;
                case "ConvertIdResponseMessage":
                    return xwzyd.xmnho;
                case "CopyFolderResponseMessage":
                    return xwzyd.khaba;
                case "CopyItemResponseMessage":
                    return xwzyd.yuvxs;
                case "CreateAttachmentResponseMessage":
                    return xwzyd.ofpcr;
                // "CreateFolderPathResponseMessage" and "CreateFolderResponseMessage" are separate
                // keys. Matching is on the whole string, so neither is treated as a prefix of the
                // other.
                case "CreateFolderPathResponseMessage":
                    return xwzyd.beykv;
                case "CreateFolderResponseMessage":
                    return xwzyd.zuufq;
                case "CreateItemResponseMessage":
                    return xwzyd.jrbba;
                case "CreateManagedFolderResponseMessage":
                    return xwzyd.wvxdp;
                case "CreateUserConfigurationResponseMessage":
                    return xwzyd.qqeyf;
                case "DeleteAttachmentResponseMessage":
                    return xwzyd.eoqzk;
                case "DeleteFolderResponseMessage":
                    return xwzyd.fazeo;
                case "DeleteItemResponseMessage":
                    return xwzyd.pedkx;
                case "DeleteUserConfigurationResponseMessage":
                    return xwzyd.pzqer;
                case "EmptyFolderResponseMessage":
                    return xwzyd.bkeac;
                // "ExpandDLResponseMessage" keeps the uppercase "DL"; the spelling
                // "ExpandDlResponseMessage" throws.
                case "ExpandDLResponseMessage":
                    return xwzyd.wkeok;
                case "ExportItemsResponseMessage":
                    return xwzyd.remzd;
                case "FindFolderResponseMessage":
                    return xwzyd.jzyvf;
                case "FindItemResponseMessage":
                    return xwzyd.nugmh;
                case "FindMailboxStatisticsByKeywordsResponseMessage":
                    return xwzyd.otffx;
                case "FindPeopleResponseMessage":
                    return xwzyd.xkkig;
                case "GetAppManifestsResponseMessage":
                    return xwzyd.xoqrs;
                case "GetAttachmentResponseMessage":
                    return xwzyd.ggzcs;
                case "GetClientAccessTokenResponseMessage":
                    return xwzyd.ujttq;
                case "GetClientExtensionResponseMessage":
                    return xwzyd.optur;
                case "GetConversationItemsResponseMessage":
                    return xwzyd.eplzm;
                case "GetDiscoverySearchConfigurationResponseMessage":
                    return xwzyd.zrmab;
                case "GetEncryptionConfigurationResponseMessage":
                    return xwzyd.ltkbj;
                case "GetEventsResponseMessage":
                    return xwzyd.boovq;
                case "GetFolderResponseMessage":
                    return xwzyd.bgrbm;
                case "GetHoldOnMailboxesResponseMessage":
                    return xwzyd.ncxmh;
                // For example, "GetItemResponseMessage" returns lovby, while
                // "getItemResponseMessage" with a lowercase first letter is not matched and
                // throws.
                case "GetItemResponseMessage":
                    return xwzyd.lovby;
                case "GetNonIndexableItemDetailsResponseMessage":
                    return xwzyd.ycbug;
                case "GetNonIndexableItemStatisticsResponseMessage":
                    return xwzyd.ygjzq;
                // This name ends in "Response" without "Message", as do the reminder, room-list,
                // rooms and reminder-action names further down. Adding "Message" to any of them
                // makes parsing fail.
                case "GetPasswordExpirationDateResponse":
                    return xwzyd.kqdtx;
                case "GetPersonaResponseMessage":
                    return xwzyd.uhoyo;
                // For example, "GetRemindersResponse" returns zskct, while
                // "GetRemindersResponseMessage" is not a key and throws.
                case "GetRemindersResponse":
                    return xwzyd.zskct;
                case "GetRoomListsResponse":
                    return xwzyd.rlnkg;
                case "GetRoomsResponse":
                    return xwzyd.dcqbf;
                case "GetSearchableMailboxesResponseMessage":
                    return xwzyd.wquzk;
                case "GetServerTimeZonesResponseMessage":
                    return xwzyd.smdcl;
                case "GetSharingFolderResponseMessage":
                    return xwzyd.kfsnq;
                case "GetSharingMetadataResponseMessage":
                    return xwzyd.pejft;
                // "GetStreamingEventsResponseMessage" and "GetEventsResponseMessage" map to
                // different members, ogkyp and boovq, even though one name contains the other.
                case "GetStreamingEventsResponseMessage":
                    return xwzyd.ogkyp;
                case "GetUserConfigurationResponseMessage":
                    return xwzyd.vetrc;
                case "GetUserPhotoResponseMessage":
                    return xwzyd.fwrmh;
                case "GetUserRetentionPolicyTagsResponseMessage":
                    return xwzyd.qugdk;
                case "MarkAllItemsAsReadResponseMessage":
                    return xwzyd.sxhog;
                case "MarkAsJunkResponseMessage":
                    return xwzyd.svmyt;
                case "MoveFolderResponseMessage":
                    return xwzyd.vjjbj;
                case "MoveItemResponseMessage":
                    return xwzyd.mmuxf;
                // "PerformReminderActionResponse" also lacks the "Message" suffix and must arrive
                // in exactly this form.
                case "PerformReminderActionResponse":
                    return xwzyd.shgta;
                case "RefreshSharingFolderResponseMessage":
                    return xwzyd.vqcqp;
                case "ResolveNamesResponseMessage":
                    return xwzyd.owlio;
                case "SearchMailboxesResponseMessage":
                    return xwzyd.oelug;
                case "SendItemResponseMessage":
                    return xwzyd.ijtqd;
                case "SendNotificationResponseMessage":
                    return xwzyd.jsydu;
                case "SetClientExtensionResponseMessage":
                    return xwzyd.kvyxh;
                case "SetEncryptionConfigurationResponseMessage":
                    return xwzyd.fkfbz;
                case "SetHoldOnMailboxesResponseMessage":
                    return xwzyd.cgtpz;
                case "SubscribeResponseMessage":
                    return xwzyd.kubcj;
                // The two sync names differ after "SyncFolder":
                // "SyncFolderHierarchyResponseMessage" yields exfxf and
                // "SyncFolderItemsResponseMessage" yields buyhx.
                case "SyncFolderHierarchyResponseMessage":
                    return xwzyd.exfxf;
                case "SyncFolderItemsResponseMessage":
                    return xwzyd.buyhx;
                case "UnsubscribeResponseMessage":
                    return xwzyd.mnoii;
                case "UpdateFolderResponseMessage":
                    return xwzyd.zmaha;
                // "UpdateItemInRecoverableItemsResponseMessage" is compared as a full string and
                // does not collide with "UpdateItemResponseMessage", which returns ftnlz.
                case "UpdateItemInRecoverableItemsResponseMessage":
                    return xwzyd.lxxws;
                case "UpdateItemResponseMessage":
                    return xwzyd.ftnlz;
                case "UpdateMailboxAssociationResponseMessage":
                    return xwzyd.qpeww;
                case "UpdateUserConfigurationResponseMessage":
                    return xwzyd.zlgwp;
                // A response name can only be accepted once a case for it here returns its xwzyd
                // member; until then that name throws.
                case "UploadItemsResponseMessage":
                    return xwzyd.dbkik;
                default:
                    // The unmatched value is passed to gliwq.golsa together with a format text
                    // naming ItemsChoiceType4, and the result becomes the exception message.
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType4'.", value));
            }
        }
    }
}
