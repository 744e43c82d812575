using System;

namespace xxeeh {
    /// <summary>
    /// The class holds only the static Parse, so it is used without creating an instance.
    /// </summary>
    internal class ItemsChoiceType4Parser {
        /// <summary>
        /// Returns as soon as one label matches. C# requires switch labels to be distinct, so no
        /// two names can compete, and the alphabetical order of the cases does not affect any
        /// result.
        /// </summary>
        public static bqmys Parse(string value) {
            switch (value) {
                case "ApplyConversationActionResponseMessage":
                    return bqmys.mibsx;
                case "ArchiveItemResponseMessage":
                    return bqmys.etrgc;
                case "ConvertIdResponseMessage":
                    return bqmys.ewcso;
                case "CopyFolderResponseMessage":
                    return bqmys.ctsci;
                case "CopyItemResponseMessage":
                    return bqmys.tgfvc;
                case "CreateAttachmentResponseMessage":
                    return bqmys.rrxye;
                // "CreateFolderPathResponseMessage" and "CreateFolderResponseMessage" share a
                // prefix but map to different members, and whole-string matching keeps them apart.
                case "CreateFolderPathResponseMessage":
                    return bqmys.ivwnt;
                case "CreateFolderResponseMessage":
                    return bqmys.kptul;
                case "CreateItemResponseMessage":
                    return bqmys.rlwhb;
                case "CreateManagedFolderResponseMessage":
                    return bqmys.zhkbz;
                case "CreateUserConfigurationResponseMessage":
                    return bqmys.epmvs;
                case "DeleteAttachmentResponseMessage":
                    return bqmys.gmign;
                case "DeleteFolderResponseMessage":
                    return bqmys.cdbhm;
                case "DeleteItemResponseMessage":
                    return bqmys.lyjjg;
                case "DeleteUserConfigurationResponseMessage":
                    return bqmys.uqflt;
                case "EmptyFolderResponseMessage":
                    return bqmys.mbxzh;
                // The "DL" in this name is upper case, so "ExpandDlResponseMessage" would not
                // match and would throw.
                case "ExpandDLResponseMessage":
                    return bqmys.rdzkk;
                case "ExportItemsResponseMessage":
                    return bqmys.isbct;
                case "FindFolderResponseMessage":
                    return bqmys.upxtu;
                case "FindItemResponseMessage":
                    return bqmys.dtoav;
                case "FindMailboxStatisticsByKeywordsResponseMessage":
                    return bqmys.wgupi;
                case "FindPeopleResponseMessage":
                    return bqmys.dwvyx;
                case "GetAppManifestsResponseMessage":
                    return bqmys.pjfox;
                case "GetAttachmentResponseMessage":
                    return bqmys.ssrpv;
                case "GetClientAccessTokenResponseMessage":
                    return bqmys.mlwaf;
                case "GetClientExtensionResponseMessage":
                    return bqmys.brrdu;
                case "GetConversationItemsResponseMessage":
                    return bqmys.scbhv;
                case "GetDiscoverySearchConfigurationResponseMessage":
                    return bqmys.ztdqk;
                case "GetEncryptionConfigurationResponseMessage":
                    return bqmys.sgbww;
                case "GetEventsResponseMessage":
                    return bqmys.gspnb;
                case "GetFolderResponseMessage":
                    return bqmys.cqqvk;
                case "GetHoldOnMailboxesResponseMessage":
                    return bqmys.kulim;
                case "GetItemResponseMessage":
                    return bqmys.viqiz;
                case "GetNonIndexableItemDetailsResponseMessage":
                    return bqmys.mdnga;
                case "GetNonIndexableItemStatisticsResponseMessage":
                    return bqmys.oyucj;
                // This name ends in "Response" rather than "ResponseMessage", as do the reminder,
                // room-list, rooms and reminder-action names below. A caller who appends "Message"
                // to any of them gets the exception.
                case "GetPasswordExpirationDateResponse":
                    return bqmys.wxkma;
                case "GetPersonaResponseMessage":
                    return bqmys.mrblf;
                // This name has no "Message" suffix and is accepted only in exactly this form.
                case "GetRemindersResponse":
                    return bqmys.gmkth;
                case "GetRoomListsResponse":
                    return bqmys.dcwem;
                case "GetRoomsResponse":
                    return bqmys.utoyd;
                case "GetSearchableMailboxesResponseMessage":
                    return bqmys.awtvr;
                case "GetServerTimeZonesResponseMessage":
                    return bqmys.dmvrl;
                case "GetSharingFolderResponseMessage":
                    return bqmys.eehwa;
                case "GetSharingMetadataResponseMessage":
                    return bqmys.bsltj;
                case "GetStreamingEventsResponseMessage":
                    return bqmys.oipzb;
                case "GetUserConfigurationResponseMessage":
                    return bqmys.sbjcr;
                case "GetUserPhotoResponseMessage":
                    return bqmys.tplcv;
                case "GetUserRetentionPolicyTagsResponseMessage":
                    return bqmys.mjawy;
                case "MarkAllItemsAsReadResponseMessage":
                    return bqmys.shpap;
                case "MarkAsJunkResponseMessage":
                    return bqmys.kjjgz;
                case "MoveFolderResponseMessage":
                    return bqmys.kaesw;
                case "MoveItemResponseMessage":
                    return bqmys.jtcil;
                // This is another name without the "Message" suffix, so
                // "PerformReminderActionResponseMessage" is rejected.
                case "PerformReminderActionResponse":
                    return bqmys.qqgmv;
                case "RefreshSharingFolderResponseMessage":
                    return bqmys.djosp;
                case "ResolveNamesResponseMessage":
                    return bqmys.bxgdm;
                case "SearchMailboxesResponseMessage":
                    return bqmys.vogbn;
                case "SendItemResponseMessage":
                    return bqmys.vwuje;
                case "SendNotificationResponseMessage":
                    return bqmys.xfrbr;
                case "SetClientExtensionResponseMessage":
                    return bqmys.povlb;
                case "SetEncryptionConfigurationResponseMessage":
                    return bqmys.eaije;
                case "SetHoldOnMailboxesResponseMessage":
                    return bqmys.ollzz;
                case "SubscribeResponseMessage":
                    return bqmys.ltlmb;
                case "SyncFolderHierarchyResponseMessage":
                    return bqmys.dryvr;
                case "SyncFolderItemsResponseMessage":
                    return bqmys.cxcul;
                case "UnsubscribeResponseMessage":
                    return bqmys.ftdhk;
                case "UpdateFolderResponseMessage":
                    return bqmys.yxwhg;
                // "UpdateItemInRecoverableItemsResponseMessage" starts with the same text as
                // "UpdateItemResponseMessage" two cases below. Because each label needs a full
                // match, neither name can be mistaken for the other, whatever their order.
                case "UpdateItemInRecoverableItemsResponseMessage":
                    return bqmys.lhriw;
                case "UpdateItemResponseMessage":
                    return bqmys.ucygq;
                case "UpdateMailboxAssociationResponseMessage":
                    return bqmys.uquus;
                case "UpdateUserConfigurationResponseMessage":
                    return bqmys.jshus;
                case "UploadItemsResponseMessage":
                    return bqmys.vtdir;
                // Reached for every string outside the seventy-one labels, including names that
                // differ only in letter case or surrounding whitespace.
                default:
                    // The rejected string is passed, along with message text containing a {0}
                    // placeholder, to ujacn.ovpqj, and the result becomes the exception message,
                    // so the unknown name reaches whoever catches it.
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType4'.", value));
            }
        }
    }
}
