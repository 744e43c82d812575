/*
 * Converts a well-known folder name, written all in lower case, into a
 * DistinguishedFolderIdNameType member. Each accepted string is its member name in lower case with
 * the words run together, so the input spelling differs from the enum spelling. The method keeps
 * no state and depends only on its argument.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class DistinguishedFolderIdNameTypeParser
	{
		/// <summary>
		/// A C# switch over strings compares ordinally, so only the exact lower-case form is
		/// accepted. For example, "inbox" returns Inbox, but "Inbox" or "INBOX" falls through to
		/// the exception, and null matches no case either.
		/// </summary>
		public static DistinguishedFolderIdNameType Parse(string p0)
		{
			switch (p0)
			{
				case "calendar":
					return DistinguishedFolderIdNameType.Calendar;
				case "contacts":
					return DistinguishedFolderIdNameType.Contacts;
				// Multi-word names are joined without separators, e.g. "deleteditems" maps to
				// DeletedItems, so "deleted_items" or "deletedItems" is not recognised.
				case "deleteditems":
					return DistinguishedFolderIdNameType.DeletedItems;
				case "drafts":
					return DistinguishedFolderIdNameType.Drafts;
				case "inbox":
					return DistinguishedFolderIdNameType.Inbox;
				case "journal":
					return DistinguishedFolderIdNameType.Journal;
				case "notes":
					return DistinguishedFolderIdNameType.Notes;
				case "outbox":
					return DistinguishedFolderIdNameType.Outbox;
				case "sentitems":
					return DistinguishedFolderIdNameType.SentItems;
				case "tasks":
					return DistinguishedFolderIdNameType.Tasks;
				case "msgfolderroot":
					return DistinguishedFolderIdNameType.MsgFolderRoot;
				case "publicfoldersroot":
					return DistinguishedFolderIdNameType.PublicFoldersRoot;
				case "root":
					return DistinguishedFolderIdNameType.Root;
				case "junkemail":
					return DistinguishedFolderIdNameType.JunkEmail;
				case "searchfolders":
					return DistinguishedFolderIdNameType.SearchFolders;
				case "voicemail":
					return DistinguishedFolderIdNameType.VoiceMail;
				// The recoverable-items names exist both with and without the "archive" prefix,
				// and each form is its own case. For example, "recoverableitemspurges" returns
				// RecoverableItemsPurges, while "archiverecoverableitemspurges" returns
				// ArchiveRecoverableItemsPurges.
				case "recoverableitemsroot":
					return DistinguishedFolderIdNameType.RecoverableItemsRoot;
				case "recoverableitemsdeletions":
					return DistinguishedFolderIdNameType.RecoverableItemsDeletions;
				case "recoverableitemsversions":
					return DistinguishedFolderIdNameType.RecoverableItemsVersions;
				case "recoverableitemspurges":
					return DistinguishedFolderIdNameType.RecoverableItemsPurges;
				case "archiveroot":
					return DistinguishedFolderIdNameType.ArchiveRoot;
				case "archivemsgfolderroot":
					return DistinguishedFolderIdNameType.ArchiveMsgFolderRoot;
				case "archivedeleteditems":
					return DistinguishedFolderIdNameType.ArchiveDeletedItems;
				case "archiverecoverableitemsroot":
					return DistinguishedFolderIdNameType.ArchiveRecoverableItemsRoot;
				case "archiverecoverableitemsdeletions":
					return DistinguishedFolderIdNameType.ArchiveRecoverableItemsDeletions;
				case "archiverecoverableitemsversions":
					return DistinguishedFolderIdNameType.ArchiveRecoverableItemsVersions;
				case "archiverecoverableitemspurges":
					return DistinguishedFolderIdNameType.ArchiveRecoverableItemsPurges;
				case "syncissues":
					return DistinguishedFolderIdNameType.SyncIssues;
				case "conflicts":
					return DistinguishedFolderIdNameType.Conflicts;
				case "localfailures":
					return DistinguishedFolderIdNameType.LocalFailures;
				case "serverfailures":
					return DistinguishedFolderIdNameType.ServerFailures;
				case "recipientcache":
					return DistinguishedFolderIdNameType.RecipientCache;
				case "quickcontacts":
					return DistinguishedFolderIdNameType.QuickContacts;
				case "conversationhistory":
					return DistinguishedFolderIdNameType.ConversationHistory;
				case "adminauditlogs":
					return DistinguishedFolderIdNameType.AdminAuditLogs;
				case "todosearch":
					return DistinguishedFolderIdNameType.ToDoSearch;
				case "mycontacts":
					return DistinguishedFolderIdNameType.MyContacts;
				case "directory":
					return DistinguishedFolderIdNameType.Directory;
				case "imcontactlist":
					return DistinguishedFolderIdNameType.ImContactList;
				case "peopleconnect":
					return DistinguishedFolderIdNameType.PeopleConnect;
				case "favorites":
					return DistinguishedFolderIdNameType.Favorites;
				// A member added to DistinguishedFolderIdNameType also needs a lower-case case
				// label above, or parsing its name throws this exception.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedFolderIdNameType'.", p0));
			}
		}
	}
}
