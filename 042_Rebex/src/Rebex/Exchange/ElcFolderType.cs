/*
 * Defines nineteen managed folder kinds and turns each into the XML text that names it. Write
 * passes the text to an XmlWriter's WriteValue, and ToXmlString returns the same string. Both
 * methods switch over every member and raise ArgumentOutOfRangeException for anything else.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace Rebex.Exchange {
	/// <summary>
	/// Members are numbered 0 to 18 in declaration order, so Calendar is the type's default. The
	/// order matters only for numeric values, not for the text written.
	/// </summary>
	public enum ElcFolderType {
		Calendar,
		Contacts,
		DeletedItems,
		Drafts,
		Inbox,
		JunkEmail,
		Journal,
		Notes,
		Outbox,
		SentItems,
		Tasks,
		All,
		ManagedCustomFolder,
		RssSubscriptions,
		SyncIssues,
		ConversationHistory,
		Personal,
		RecoverableItems,
		NonIpmRoot,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	/// <summary>
	/// The case order mirrors the enum but has no effect on results. Adding a folder kind means
	/// adding a case in both methods, or the new value will throw from whichever method was missed.
	/// </summary>
	internal class ElcFolderTypeSerializer {
		public ElcFolderTypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, ElcFolderType value) {
			switch (value) {
				case ElcFolderType.Calendar: {
					writer.WriteValue("Calendar");
					break;
				}
				case ElcFolderType.Contacts: {
					writer.WriteValue("Contacts");
					break;
				}
				case ElcFolderType.DeletedItems: {
					writer.WriteValue("DeletedItems");
					break;
				}
				case ElcFolderType.Drafts: {
					writer.WriteValue("Drafts");
					break;
				}
				case ElcFolderType.Inbox: {
					writer.WriteValue("Inbox");
					break;
				}
				case ElcFolderType.JunkEmail: {
					writer.WriteValue("JunkEmail");
					break;
				}
				case ElcFolderType.Journal: {
					writer.WriteValue("Journal");
					break;
				}
				case ElcFolderType.Notes: {
					writer.WriteValue("Notes");
					break;
				}
				case ElcFolderType.Outbox: {
					writer.WriteValue("Outbox");
					break;
				}
				case ElcFolderType.SentItems: {
					writer.WriteValue("SentItems");
					break;
				}
				case ElcFolderType.Tasks: {
					writer.WriteValue("Tasks");
					break;
				}
				// All is written as the plain word "All", the same as any other member, and gets
				// no special handling in this serializer.
				case ElcFolderType.All: {
					writer.WriteValue("All");
					break;
				}
				case ElcFolderType.ManagedCustomFolder: {
					writer.WriteValue("ManagedCustomFolder");
					break;
				}
				case ElcFolderType.RssSubscriptions: {
					writer.WriteValue("RssSubscriptions");
					break;
				}
				case ElcFolderType.SyncIssues: {
					writer.WriteValue("SyncIssues");
					break;
				}
				case ElcFolderType.ConversationHistory: {
					writer.WriteValue("ConversationHistory");
					break;
				}
				case ElcFolderType.Personal: {
					writer.WriteValue("Personal");
					break;
				}
				case ElcFolderType.RecoverableItems: {
					writer.WriteValue("RecoverableItems");
					break;
				}
				case ElcFolderType.NonIpmRoot: {
					writer.WriteValue("NonIpmRoot");
					break;
				}
				// Example: (ElcFolderType)19 matches no case, so the exception reports 'Argument
				// value '19' is out of range of valid values.' and nothing reaches the writer.
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		/// <summary>
		/// Returns the text Write would emit, so ToXmlString(ElcFolderType.NonIpmRoot) gives
		/// "NonIpmRoot" with no writer involved.
		/// </summary>
		public static string ToXmlString(ElcFolderType value) {
			switch (value) {
				case ElcFolderType.Calendar: {
					return "Calendar";
				}
				case ElcFolderType.Contacts: {
					return "Contacts";
				}
				case ElcFolderType.DeletedItems: {
					return "DeletedItems";
				}
				case ElcFolderType.Drafts: {
					return "Drafts";
				}
				case ElcFolderType.Inbox: {
					return "Inbox";
				}
				case ElcFolderType.JunkEmail: {
					return "JunkEmail";
				}
				case ElcFolderType.Journal: {
					return "Journal";
				}
				case ElcFolderType.Notes: {
					return "Notes";
				}
				case ElcFolderType.Outbox: {
					return "Outbox";
				}
				case ElcFolderType.SentItems: {
					return "SentItems";
				}
				case ElcFolderType.Tasks: {
					return "Tasks";
				}
				case ElcFolderType.All: {
					return "All";
				}
				case ElcFolderType.ManagedCustomFolder: {
					return "ManagedCustomFolder";
				}
				case ElcFolderType.RssSubscriptions: {
					return "RssSubscriptions";
				}
				case ElcFolderType.SyncIssues: {
					return "SyncIssues";
				}
				case ElcFolderType.ConversationHistory: {
					return "ConversationHistory";
				}
				case ElcFolderType.Personal: {
					return "Personal";
				}
				case ElcFolderType.RecoverableItems: {
					return "RecoverableItems";
				}
				case ElcFolderType.NonIpmRoot: {
					return "NonIpmRoot";
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
