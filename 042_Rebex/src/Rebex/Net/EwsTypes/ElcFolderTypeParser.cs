/*
 * Reads a managed folder type name and returns the ElcFolderType member with the same spelling,
 * accepting nineteen names that include "All" and "ManagedCustomFolder" beside the standard folder
 * names.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// ElcFolderType
	internal class ElcFolderTypeParser
	{
		public static ElcFolderType Parse(string value)
		{
			// Comparison is case-sensitive, so "inbox" or "Deleteditems" does not match its
			// member.
			switch (value)
			{
				case "Calendar":
					return ElcFolderType.Calendar;
				case "Contacts":
					return ElcFolderType.Contacts;
				case "DeletedItems":
					return ElcFolderType.DeletedItems;
				case "Drafts":
					return ElcFolderType.Drafts;
				case "Inbox":
					return ElcFolderType.Inbox;
				case "JunkEmail":
					return ElcFolderType.JunkEmail;
				case "Journal":
					return ElcFolderType.Journal;
				case "Notes":
					return ElcFolderType.Notes;
				case "Outbox":
					return ElcFolderType.Outbox;
				case "SentItems":
					return ElcFolderType.SentItems;
				case "Tasks":
					return ElcFolderType.Tasks;
				// Within this method "All" is an ordinary token that returns one member; it does
				// not expand to the other cases.
				case "All":
					return ElcFolderType.All;
				case "ManagedCustomFolder":
					return ElcFolderType.ManagedCustomFolder;
				case "RssSubscriptions":
					return ElcFolderType.RssSubscriptions;
				case "SyncIssues":
					return ElcFolderType.SyncIssues;
				case "ConversationHistory":
					return ElcFolderType.ConversationHistory;
				case "Personal":
					return ElcFolderType.Personal;
				case "RecoverableItems":
					return ElcFolderType.RecoverableItems;
				case "NonIpmRoot":
					return ElcFolderType.NonIpmRoot;
			}
			// Unrecognized input, including null, raises this exception.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ElcFolderType'.", value));
		}
	}
}
