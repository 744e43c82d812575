/*
 * Converts a lowercase folder-name token into the DistinguishedFolderIdNameType member of the same
 * spelling through one string switch, and throws InvalidOperationException for any string that no
 * case lists. Each case returns at once, so the order of the cases has no effect on the result.
 */
using System;

namespace EwsSerialization {

	/// <summary>
	/// Holds no fields; Parse is static and keeps no state between calls.
	/// </summary>
	internal class DistinguishedFolderIdNameTypeParser {
		
		/// <summary>
		/// p0 is compared ordinally against every case label; all labels are lowercase, so "inbox"
		/// yields inbox while "Inbox" or "INBOX" matches nothing and throws.
		/// </summary>
		public static global::DistinguishedFolderIdNameType Parse(string p0) {
			// A null p0 matches no case label and falls through to the throw, as does the empty
			// string.
			switch (p0) {
				case "calendar":
					return global::DistinguishedFolderIdNameType.calendar;
				case "contacts":
					return global::DistinguishedFolderIdNameType.contacts;
				case "deleteditems":
					return global::DistinguishedFolderIdNameType.deleteditems;
				case "drafts":
					return global::DistinguishedFolderIdNameType.drafts;
				case "inbox":
					return global::DistinguishedFolderIdNameType.inbox;
				case "journal":
					return global::DistinguishedFolderIdNameType.journal;
				case "notes":
					return global::DistinguishedFolderIdNameType.notes;
				case "outbox":
					return global::DistinguishedFolderIdNameType.outbox;
				case "sentitems":
					return global::DistinguishedFolderIdNameType.sentitems;
				case "tasks":
					return global::DistinguishedFolderIdNameType.tasks;
				case "msgfolderroot":
					return global::DistinguishedFolderIdNameType.msgfolderroot;
				case "publicfoldersroot":
					return global::DistinguishedFolderIdNameType.publicfoldersroot;
				case "root":
					return global::DistinguishedFolderIdNameType.root;
				case "junkemail":
					return global::DistinguishedFolderIdNameType.junkemail;
				case "searchfolders":
					return global::DistinguishedFolderIdNameType.searchfolders;
				case "voicemail":
					return global::DistinguishedFolderIdNameType.voicemail;
				// The four recoverableitems tokens name distinct members; a partial token such as
				// "recoverableitems" has no case of its own and throws.
				case "recoverableitemsroot":
					return global::DistinguishedFolderIdNameType.recoverableitemsroot;
				case "recoverableitemsdeletions":
					return global::DistinguishedFolderIdNameType.recoverableitemsdeletions;
				case "recoverableitemsversions":
					return global::DistinguishedFolderIdNameType.recoverableitemsversions;
				case "recoverableitemspurges":
					return global::DistinguishedFolderIdNameType.recoverableitemspurges;
				// The archive tokens repeat several earlier names with an "archive" prefix, and
				// each maps to its own member rather than to the unprefixed one, e.g.
				// "archivedeleteditems" returns archivedeleteditems, not deleteditems.
				case "archiveroot":
					return global::DistinguishedFolderIdNameType.archiveroot;
				case "archivemsgfolderroot":
					return global::DistinguishedFolderIdNameType.archivemsgfolderroot;
				case "archivedeleteditems":
					return global::DistinguishedFolderIdNameType.archivedeleteditems;
				case "archiverecoverableitemsroot":
					return global::DistinguishedFolderIdNameType.archiverecoverableitemsroot;
				case "archiverecoverableitemsdeletions":
					return global::DistinguishedFolderIdNameType.archiverecoverableitemsdeletions;
				case "archiverecoverableitemsversions":
					return global::DistinguishedFolderIdNameType.archiverecoverableitemsversions;
				case "archiverecoverableitemspurges":
					return global::DistinguishedFolderIdNameType.archiverecoverableitemspurges;
				case "syncissues":
					return global::DistinguishedFolderIdNameType.syncissues;
				case "conflicts":
					return global::DistinguishedFolderIdNameType.conflicts;
				case "localfailures":
					return global::DistinguishedFolderIdNameType.localfailures;
				case "serverfailures":
					return global::DistinguishedFolderIdNameType.serverfailures;
				case "recipientcache":
					return global::DistinguishedFolderIdNameType.recipientcache;
				case "quickcontacts":
					return global::DistinguishedFolderIdNameType.quickcontacts;
				case "conversationhistory":
					return global::DistinguishedFolderIdNameType.conversationhistory;
				case "adminauditlogs":
					return global::DistinguishedFolderIdNameType.adminauditlogs;
				case "todosearch":
					return global::DistinguishedFolderIdNameType.todosearch;
				case "mycontacts":
					return global::DistinguishedFolderIdNameType.mycontacts;
				case "directory":
					return global::DistinguishedFolderIdNameType.directory;
				case "imcontactlist":
					return global::DistinguishedFolderIdNameType.imcontactlist;
				case "peopleconnect":
					return global::DistinguishedFolderIdNameType.peopleconnect;
				case "favorites":
					return global::DistinguishedFolderIdNameType.favorites;
			}
			// Reached when no case returned; the template names the target enum and passes the
			// rejected token as the sole argument for its {0} placeholder.
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedFolderIdNameType'.", new object[] {p0}));
		}
	}
}
