/*
 * Maps a fixed set of response element names to neguc members, returning the member whose label
 * matches value exactly and throwing InvalidOperationException otherwise. Each accepted name has
 * its own label that returns directly, so cases share no state and nothing falls through.
 * Comparison is case-sensitive and whole-string, with no trimming, so input must match a listed
 * name character for character. Null is not tested separately; it matches no label and takes the
 * default branch like any unknown name.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ItemsChoiceType4Parser {
        
        /// <summary>
        /// Callers get either a neguc member or an exception; there is no sentinel return for
        /// unknown names, so a name can only be parsed once it has its own label.
        /// </summary>
        public static neguc Parse(string value) {
            string text = value;
            // Labels must stay unique, since C# rejects duplicate case labels at compile time;
            // their listed order has no effect on the result.
            switch (text) {
            case "ApplyConversationActionResponseMessage":
                return neguc.gdcaz;
            case "ArchiveItemResponseMessage":
                return neguc.zwacv;
            case "ConvertIdResponseMessage":
                return neguc.ccvee;
            case "CopyFolderResponseMessage":
                return neguc.zafhl;
            case "CopyItemResponseMessage":
                return neguc.octtp;
            case "CreateAttachmentResponseMessage":
                return neguc.hxjne;
            // Whole-string matching keeps similar names apart: "CreateFolderPathResponseMessage"
            // returns neguc.wsmex and "CreateFolderResponseMessage" returns neguc.aesbt, with no
            // prefix matching between them.
            case "CreateFolderPathResponseMessage":
                return neguc.wsmex;
            case "CreateFolderResponseMessage":
                return neguc.aesbt;
            case "CreateItemResponseMessage":
                return neguc.ozuph;
            case "CreateManagedFolderResponseMessage":
                return neguc.ubxbm;
            case "CreateUserConfigurationResponseMessage":
                return neguc.ueoiw;
            case "DeleteAttachmentResponseMessage":
                return neguc.wpzaf;
            case "DeleteFolderResponseMessage":
                return neguc.wfjbz;
            case "DeleteItemResponseMessage":
                return neguc.kyjoe;
            case "DeleteUserConfigurationResponseMessage":
                return neguc.lwqci;
            case "EmptyFolderResponseMessage":
                return neguc.nwhbs;
            // The embedded "DL" must be upper case; "ExpandDlResponseMessage" throws.
            case "ExpandDLResponseMessage":
                return neguc.mmjin;
            case "ExportItemsResponseMessage":
                return neguc.asxqu;
            case "FindFolderResponseMessage":
                return neguc.mhdfw;
            case "FindItemResponseMessage":
                return neguc.udgfm;
            case "FindMailboxStatisticsByKeywordsResponseMessage":
                return neguc.oplfh;
            case "FindPeopleResponseMessage":
                return neguc.ggoto;
            case "GetAppManifestsResponseMessage":
                return neguc.hahvz;
            case "GetAttachmentResponseMessage":
                return neguc.zuhxq;
            case "GetClientAccessTokenResponseMessage":
                return neguc.bfqtk;
            case "GetClientExtensionResponseMessage":
                return neguc.dcbec;
            case "GetConversationItemsResponseMessage":
                return neguc.cwntl;
            case "GetDiscoverySearchConfigurationResponseMessage":
                return neguc.hukad;
            case "GetEncryptionConfigurationResponseMessage":
                return neguc.pgevb;
            // "GetEventsResponseMessage" and "GetStreamingEventsResponseMessage" are separate
            // labels; a value must match one of them in full.
            case "GetEventsResponseMessage":
                return neguc.tsfmp;
            case "GetFolderResponseMessage":
                return neguc.tljah;
            case "GetHoldOnMailboxesResponseMessage":
                return neguc.sdivn;
            case "GetItemResponseMessage":
                return neguc.kazgo;
            // The "GetNonIndexableItemDetails" and "GetNonIndexableItemStatistics" names share a
            // prefix but are separate labels returning different members.
            case "GetNonIndexableItemDetailsResponseMessage":
                return neguc.opada;
            case "GetNonIndexableItemStatisticsResponseMessage":
                return neguc.wvusr;
            // This name ends in "Response" without "Message", so adding "Message" leaves it
            // unmatched; the reminders, room lists, rooms and reminder-action names below follow
            // the same pattern.
            case "GetPasswordExpirationDateResponse":
                return neguc.luukq;
            case "GetPersonaResponseMessage":
                return neguc.tsisv;
            case "GetRemindersResponse":
                return neguc.gpbao;
            case "GetRoomListsResponse":
                return neguc.jszyu;
            case "GetRoomsResponse":
                return neguc.wcgqp;
            case "GetSearchableMailboxesResponseMessage":
                return neguc.wizcl;
            case "GetServerTimeZonesResponseMessage":
                return neguc.drgmy;
            case "GetSharingFolderResponseMessage":
                return neguc.kjeht;
            case "GetSharingMetadataResponseMessage":
                return neguc.jdwpo;
            case "GetStreamingEventsResponseMessage":
                return neguc.anrew;
            case "GetUserConfigurationResponseMessage":
                return neguc.tjxod;
            case "GetUserPhotoResponseMessage":
                return neguc.ucbmi;
            case "GetUserRetentionPolicyTagsResponseMessage":
                return neguc.bzxjo;
            case "MarkAllItemsAsReadResponseMessage":
                return neguc.zumys;
            case "MarkAsJunkResponseMessage":
                return neguc.vmmsc;
            case "MoveFolderResponseMessage":
                return neguc.gxemh;
            case "MoveItemResponseMessage":
                return neguc.xntzs;
            case "PerformReminderActionResponse":
                return neguc.smjjs;
            case "RefreshSharingFolderResponseMessage":
                return neguc.iriwg;
            case "ResolveNamesResponseMessage":
                return neguc.xzhzr;
            case "SearchMailboxesResponseMessage":
                return neguc.ypwkm;
            case "SendItemResponseMessage":
                return neguc.yvpxp;
            case "SendNotificationResponseMessage":
                return neguc.xhkxq;
            case "SetClientExtensionResponseMessage":
                return neguc.hliod;
            case "SetEncryptionConfigurationResponseMessage":
                return neguc.lblbv;
            case "SetHoldOnMailboxesResponseMessage":
                return neguc.kgijx;
            // "SubscribeResponseMessage" and "UnsubscribeResponseMessage" share a suffix, but
            // whole-string matching means neither matches the other's label.
            case "SubscribeResponseMessage":
                return neguc.zihds;
            case "SyncFolderHierarchyResponseMessage":
                return neguc.pvsqb;
            case "SyncFolderItemsResponseMessage":
                return neguc.najat;
            case "UnsubscribeResponseMessage":
                return neguc.bzpaz;
            case "UpdateFolderResponseMessage":
                return neguc.bjnrh;
            // "UpdateItemInRecoverableItemsResponseMessage" is distinct from
            // "UpdateItemResponseMessage" two labels down; each returns its own neguc member.
            case "UpdateItemInRecoverableItemsResponseMessage":
                return neguc.fkvnj;
            case "UpdateItemResponseMessage":
                return neguc.svhyg;
            case "UpdateMailboxAssociationResponseMessage":
                return neguc.emkng;
            case "UpdateUserConfigurationResponseMessage":
                return neguc.lfxti;
            case "UploadItemsResponseMessage":
                return neguc.evsxc;
            // Catches null, the empty string, case variants and any name outside the list; value
            // is passed to gqkfj.xoovs with the message template.
            default:
                throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType4\'.", value));
            }
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
