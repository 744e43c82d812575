/*
 * Maps the nineteen sably members to folder names, from Calendar and Inbox to RecoverableItems and
 * NonIpmRoot. Write puts the name into XML and ToText returns it. Both methods hold the same
 * nineteen pairs in the same order, and editing only one makes the written and returned text
 * differ for that member, or makes one method throw.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class RetentionFolderTypeFormatter
	{
		/// <summary>
		/// The name goes to the writer as a single text value; sably.obhcf, for instance, writes
		/// SentItems.
		/// </summary>
		public static void Write(XmlWriter xw, sably value)
		{
			switch (value)
			{
				case sably.rgjum:
					xw.WriteValue("Calendar");
					break;
				case sably.vluus:
					xw.WriteValue("Contacts");
					break;
				case sably.ddjcb:
					xw.WriteValue("DeletedItems");
					break;
				case sably.ikyrt:
					xw.WriteValue("Drafts");
					break;
				case sably.rssgk:
					xw.WriteValue("Inbox");
					break;
				case sably.sydbp:
					xw.WriteValue("JunkEmail");
					break;
				case sably.ybppx:
					xw.WriteValue("Journal");
					break;
				case sably.rcpmj:
					xw.WriteValue("Notes");
					break;
				case sably.uoget:
					xw.WriteValue("Outbox");
					break;
				case sably.obhcf:
					xw.WriteValue("SentItems");
					break;
				case sably.akqnc:
					xw.WriteValue("Tasks");
					break;
				case sably.ldosb:
					// All is one more member with its own word and is handled here like any single
					// folder name.
					xw.WriteValue("All");
					break;
				case sably.frvth:
					xw.WriteValue("ManagedCustomFolder");
					break;
				case sably.ulzgb:
					xw.WriteValue("RssSubscriptions");
					break;
				case sably.cujgz:
					xw.WriteValue("SyncIssues");
					break;
				case sably.kgqik:
					xw.WriteValue("ConversationHistory");
					break;
				case sably.kogdh:
					xw.WriteValue("Personal");
					break;
				case sably.toocu:
					xw.WriteValue("RecoverableItems");
					break;
				case sably.unens:
					xw.WriteValue("NonIpmRoot");
					break;
				default:
					// Values outside the nineteen cases throw and leave the writer untouched.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns the same name Write would emit, for callers that build strings or compare values
		/// without an XmlWriter.
		/// </summary>
		public static string ToText(sably value)
		{
			switch (value)
			{
				case sably.rgjum:
					return "Calendar";
				case sably.vluus:
					return "Contacts";
				case sably.ddjcb:
					return "DeletedItems";
				case sably.ikyrt:
					return "Drafts";
				case sably.rssgk:
					return "Inbox";
				case sably.sydbp:
					return "JunkEmail";
				case sably.ybppx:
					return "Journal";
				case sably.rcpmj:
					return "Notes";
				case sably.uoget:
					return "Outbox";
				case sably.obhcf:
					return "SentItems";
				case sably.akqnc:
					return "Tasks";
				case sably.ldosb:
					return "All";
				case sably.frvth:
					return "ManagedCustomFolder";
				case sably.ulzgb:
					return "RssSubscriptions";
				case sably.cujgz:
					return "SyncIssues";
				case sably.kgqik:
					return "ConversationHistory";
				case sably.kogdh:
					return "Personal";
				case sably.toocu:
					return "RecoverableItems";
				case sably.unens:
					return "NonIpmRoot";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
