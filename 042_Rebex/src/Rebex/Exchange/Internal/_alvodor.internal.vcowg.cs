/*
 * Resolves a distinguished folder name string to a DistinguishedFolderIdName member. Every
 * accepted string is all lower case while the members use mixed case, so the switch works as a
 * one-to-one lookup from lower-case text to enum value. Matching is ordinal: "Inbox" or "INBOX"
 * does not match "inbox", ends in the default branch and throws InvalidOperationException instead
 * of returning a value.
 */
namespace Rebex.Exchange.Internal
{
    class DistinguishedFolderIdNameParser
    {
        public static DistinguishedFolderIdName Parse(string p0)
        {
            // Null input matches no case and throws, so callers that may lack the value have to
            // check for it before calling.
            switch ( p0 )
            {
                case "calendar":
                    return DistinguishedFolderIdName.Calendar;
                case "contacts":
                    return DistinguishedFolderIdName.Contacts;
                case "deleteditems":
                    return DistinguishedFolderIdName.DeletedItems;
                case "drafts":
                    return DistinguishedFolderIdName.Drafts;
                case "inbox":
                    return DistinguishedFolderIdName.Inbox;
                case "journal":
                    return DistinguishedFolderIdName.Journal;
                case "notes":
                    return DistinguishedFolderIdName.Notes;
                case "outbox":
                    return DistinguishedFolderIdName.Outbox;
                case "sentitems":
                    return DistinguishedFolderIdName.SentItems;
                case "tasks":
                    return DistinguishedFolderIdName.Tasks;
                case "msgfolderroot":
                    return DistinguishedFolderIdName.MsgFolderRoot;
                case "publicfoldersroot":
                    return DistinguishedFolderIdName.PublicFoldersRoot;
                // "root", "msgfolderroot" and "publicfoldersroot" each map to their own member, so
                // a caller must pass the exact root it wants.
                case "root":
                    return DistinguishedFolderIdName.Root;
                case "junkemail":
                    return DistinguishedFolderIdName.JunkEmail;
                case "searchfolders":
                    return DistinguishedFolderIdName.SearchFolders;
                case "voicemail":
                    return DistinguishedFolderIdName.VoiceMail;
                // The four recoverableitems strings share a prefix but are separate cases.
                // "recoverableitems" on its own is not accepted and throws.
                case "recoverableitemsroot":
                    return DistinguishedFolderIdName.RecoverableItemsRoot;
                case "recoverableitemsdeletions":
                    return DistinguishedFolderIdName.RecoverableItemsDeletions;
                case "recoverableitemsversions":
                    return DistinguishedFolderIdName.RecoverableItemsVersions;
                case "recoverableitemspurges":
                    return DistinguishedFolderIdName.RecoverableItemsPurges;
                // Each archive-prefixed string returns its own Archive member, which is distinct
                // from the non-archive member with the same suffix. For example,
                // "archivedeleteditems" gives ArchiveDeletedItems and never DeletedItems.
                case "archiveroot":
                    return DistinguishedFolderIdName.ArchiveRoot;
                case "archivemsgfolderroot":
                    return DistinguishedFolderIdName.ArchiveMsgFolderRoot;
                case "archivedeleteditems":
                    return DistinguishedFolderIdName.ArchiveDeletedItems;
                case "archiverecoverableitemsroot":
                    return DistinguishedFolderIdName.ArchiveRecoverableItemsRoot;
                case "archiverecoverableitemsdeletions":
                    return DistinguishedFolderIdName.ArchiveRecoverableItemsDeletions;
                case "archiverecoverableitemsversions":
                    return DistinguishedFolderIdName.ArchiveRecoverableItemsVersions;
                case "archiverecoverableitemspurges":
                    return DistinguishedFolderIdName.ArchiveRecoverableItemsPurges;
                case "syncissues":
                    return DistinguishedFolderIdName.SyncIssues;
                case "conflicts":
                    return DistinguishedFolderIdName.Conflicts;
                case "localfailures":
                    return DistinguishedFolderIdName.LocalFailures;
                case "serverfailures":
                    return DistinguishedFolderIdName.ServerFailures;
                case "recipientcache":
                    return DistinguishedFolderIdName.RecipientCache;
                case "quickcontacts":
                    return DistinguishedFolderIdName.QuickContacts;
                case "conversationhistory":
                    return DistinguishedFolderIdName.ConversationHistory;
                case "adminauditlogs":
                    return DistinguishedFolderIdName.AdminAuditLogs;
                case "todosearch":
                    return DistinguishedFolderIdName.ToDoSearch;
                case "mycontacts":
                    return DistinguishedFolderIdName.MyContacts;
                case "directory":
                    return DistinguishedFolderIdName.Directory;
                case "imcontactlist":
                    return DistinguishedFolderIdName.IMContactList;
                case "peopleconnect":
                    return DistinguishedFolderIdName.PeopleConnect;
                case "favorites":
                    return DistinguishedFolderIdName.Favorites;
                // A folder name with no case here lands in default and throws, so each new name
                // needs its own case added.
                default:
                    throw new System.InvalidOperationException( StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedFolderIdNameType'.", (object)p0 ) );
            }
        }
    }
}
