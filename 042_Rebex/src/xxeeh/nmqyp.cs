/*
 * Lists the well-known mailbox folder names in the Exchange types namespace and parses their exact
 * lowercase text back into the enum. The member names are the serialized text, so they stay all
 * lowercase. The parser's case labels must use the same spellings, and a member added to the enum
 * without a matching case cannot be parsed from its name.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum DistinguishedFolderIdNameType
	{
		/// <summary>
		/// Members are numbered by position, from calendar 0 through favorites 40, so inserting a
		/// member in the middle renumbers every later one for any code that stores the integer.
		/// </summary>
		calendar,

		contacts,

		deleteditems,

		drafts,

		inbox,

		journal,

		notes,

		outbox,

		sentitems,

		tasks,

		msgfolderroot,

		publicfoldersroot,

		root,

		junkemail,

		searchfolders,

		voicemail,

		/// <summary>
		/// These four members have values 16 to 19; their archive counterparts have values 23 to
		/// 26, seven places later, because archiveroot, archivemsgfolderroot and
		/// archivedeleteditems sit between the two groups.
		/// </summary>
		recoverableitemsroot,

		recoverableitemsdeletions,

		recoverableitemsversions,

		recoverableitemspurges,

		/// <summary>
		/// Each archive folder is its own member and its own case, so a name that only follows the
		/// prefix pattern, such as "archiveinbox", is not accepted.
		/// </summary>
		archiveroot,

		archivemsgfolderroot,

		archivedeleteditems,

		archiverecoverableitemsroot,

		archiverecoverableitemsdeletions,

		archiverecoverableitemsversions,

		archiverecoverableitemspurges,

		syncissues,

		conflicts,

		localfailures,

		serverfailures,

		recipientcache,

		quickcontacts,

		conversationhistory,

		adminauditlogs,

		todosearch,

		mycontacts,

		directory,

		imcontactlist,

		peopleconnect,

		favorites,
	} // end enum DistinguishedFolderIdNameType

	internal class DistinguishedFolderIdNameTypeParser
	{
		public static DistinguishedFolderIdNameType Parse(string value)
		{
			// The comparison is exact and case-sensitive: "Inbox" and "INBOX" both reach the
			// exception, while "inbox" succeeds.
			switch (value)
			{
				// The cases follow the enum's declaration order one for one, which makes a missing
				// or misspelled case easy to spot when members change.
				case "calendar":
					return DistinguishedFolderIdNameType.calendar;
				case "contacts":
					return DistinguishedFolderIdNameType.contacts;
				case "deleteditems":
					return DistinguishedFolderIdNameType.deleteditems;
				case "drafts":
					return DistinguishedFolderIdNameType.drafts;
				case "inbox":
					return DistinguishedFolderIdNameType.inbox;
				case "journal":
					return DistinguishedFolderIdNameType.journal;
				case "notes":
					return DistinguishedFolderIdNameType.notes;
				case "outbox":
					return DistinguishedFolderIdNameType.outbox;
				case "sentitems":
					return DistinguishedFolderIdNameType.sentitems;
				case "tasks":
					return DistinguishedFolderIdNameType.tasks;
				case "msgfolderroot":
					return DistinguishedFolderIdNameType.msgfolderroot;
				case "publicfoldersroot":
					return DistinguishedFolderIdNameType.publicfoldersroot;
				case "root":
					return DistinguishedFolderIdNameType.root;
				case "junkemail":
					return DistinguishedFolderIdNameType.junkemail;
				case "searchfolders":
					return DistinguishedFolderIdNameType.searchfolders;
				case "voicemail":
					return DistinguishedFolderIdNameType.voicemail;
				case "recoverableitemsroot":
					return DistinguishedFolderIdNameType.recoverableitemsroot;
				case "recoverableitemsdeletions":
					return DistinguishedFolderIdNameType.recoverableitemsdeletions;
				case "recoverableitemsversions":
					return DistinguishedFolderIdNameType.recoverableitemsversions;
				case "recoverableitemspurges":
					return DistinguishedFolderIdNameType.recoverableitemspurges;
				case "archiveroot":
					return DistinguishedFolderIdNameType.archiveroot;
				case "archivemsgfolderroot":
					return DistinguishedFolderIdNameType.archivemsgfolderroot;
				case "archivedeleteditems":
					return DistinguishedFolderIdNameType.archivedeleteditems;
				case "archiverecoverableitemsroot":
					return DistinguishedFolderIdNameType.archiverecoverableitemsroot;
				case "archiverecoverableitemsdeletions":
					return DistinguishedFolderIdNameType.archiverecoverableitemsdeletions;
				case "archiverecoverableitemsversions":
					return DistinguishedFolderIdNameType.archiverecoverableitemsversions;
				case "archiverecoverableitemspurges":
					return DistinguishedFolderIdNameType.archiverecoverableitemspurges;
				case "syncissues":
					return DistinguishedFolderIdNameType.syncissues;
				case "conflicts":
					return DistinguishedFolderIdNameType.conflicts;
				case "localfailures":
					return DistinguishedFolderIdNameType.localfailures;
				case "serverfailures":
					return DistinguishedFolderIdNameType.serverfailures;
				case "recipientcache":
					return DistinguishedFolderIdNameType.recipientcache;
				case "quickcontacts":
					return DistinguishedFolderIdNameType.quickcontacts;
				case "conversationhistory":
					return DistinguishedFolderIdNameType.conversationhistory;
				case "adminauditlogs":
					return DistinguishedFolderIdNameType.adminauditlogs;
				case "todosearch":
					return DistinguishedFolderIdNameType.todosearch;
				case "mycontacts":
					return DistinguishedFolderIdNameType.mycontacts;
				case "directory":
					return DistinguishedFolderIdNameType.directory;
				case "imcontactlist":
					return DistinguishedFolderIdNameType.imcontactlist;
				case "peopleconnect":
					return DistinguishedFolderIdNameType.peopleconnect;
				case "favorites":
					return DistinguishedFolderIdNameType.favorites;
				// Null also reaches this branch, because a string switch matches null against no
				// case label.
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedFolderIdNameType'.", value));
			}
		}
	}
}
