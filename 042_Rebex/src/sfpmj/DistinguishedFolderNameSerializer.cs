/*
 * Converts each of nineteen yilfc values into a single folder-name token such as Inbox, SentItems
 * or NonIpmRoot, with no prefix or colon. Write sends the token to an XmlWriter and ToXmlString
 * returns it. Both switches list the same pairs in the same order and must be kept in step when a
 * value is added. The tokens are exact, case-sensitive literals. Any unlisted value throws
 * ArgumentOutOfRangeException instead of writing or returning a fallback, so an unsupported folder
 * can never be sent as an empty or default name.
 */
using System.Xml;

namespace sfpmj
{
	internal class DistinguishedFolderNameSerializer
	{
		/// <summary>
		/// Writes the token with WriteValue into whatever element or attribute the caller has
		/// already opened. For example, yilfc.bowlr writes Inbox and yilfc.zdrjg writes SentItems.
		/// The writer is only used after a match, so an invalid value leaves the output untouched.
		/// </summary>
		public static void Write(XmlWriter writer, yilfc value)
		{
			switch (value)
			{

				case yilfc.nkwuq:
				{
					writer.WriteValue("Calendar");
					break;
				}

				case yilfc.fjfdj:
				{
					writer.WriteValue("Contacts");
					break;
				}

				case yilfc.onplp:
				{
					writer.WriteValue("DeletedItems");
					break;
				}

				case yilfc.idfvv:
				{
					writer.WriteValue("Drafts");
					break;
				}

				case yilfc.bowlr:
				{
					writer.WriteValue("Inbox");
					break;
				}

				case yilfc.wypmo:
				{
					writer.WriteValue("JunkEmail");
					break;
				}

				case yilfc.psxdc:
				{
					writer.WriteValue("Journal");
					break;
				}

				case yilfc.bkvkp:
				{
					writer.WriteValue("Notes");
					break;
				}

				case yilfc.uavmh:
				{
					writer.WriteValue("Outbox");
					break;
				}

				case yilfc.zdrjg:
				{
					writer.WriteValue("SentItems");
					break;
				}

				case yilfc.grjzi:
				{
					writer.WriteValue("Tasks");
					break;
				}

				case yilfc.rrfia:
				{
					// Written as the literal text All. The method does not expand it into the
					// other folder names.
					writer.WriteValue("All");
					break;
				}

				case yilfc.levgp:
				{
					writer.WriteValue("ManagedCustomFolder");
					break;
				}

				case yilfc.lydqu:
				{
					writer.WriteValue("RssSubscriptions");
					break;
				}

				case yilfc.ldnwn:
				{
					writer.WriteValue("SyncIssues");
					break;
				}

				case yilfc.loqwu:
				{
					writer.WriteValue("ConversationHistory");
					break;
				}

				case yilfc.eyktp:
				{
					writer.WriteValue("Personal");
					break;
				}

				case yilfc.qjrss:
				{
					writer.WriteValue("RecoverableItems");
					break;
				}

				case yilfc.pumzx:
				{
					writer.WriteValue("NonIpmRoot");
					break;
				}

				default:
				{
					// The exception names "value" as the parameter, and its message comes from
					// njxjd.gdgwo applied to the pattern and the offending value.
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		/// <summary>
		/// Same nineteen mappings as Write, returned as a string. For example, yilfc.pumzx gives
		/// NonIpmRoot. It throws the same exception for anything unlisted.
		/// </summary>
		public static string ToXmlString(yilfc value)
		{
			switch (value)
			{

				case yilfc.nkwuq:
				{
					return ("Calendar");
				}

				case yilfc.fjfdj:
				{
					return ("Contacts");
				}

				case yilfc.onplp:
				{
					return ("DeletedItems");
				}

				case yilfc.idfvv:
				{
					return ("Drafts");
				}

				case yilfc.bowlr:
				{
					return ("Inbox");
				}

				case yilfc.wypmo:
				{
					return ("JunkEmail");
				}

				case yilfc.psxdc:
				{
					return ("Journal");
				}

				case yilfc.bkvkp:
				{
					return ("Notes");
				}

				case yilfc.uavmh:
				{
					return ("Outbox");
				}

				case yilfc.zdrjg:
				{
					return ("SentItems");
				}

				case yilfc.grjzi:
				{
					return ("Tasks");
				}

				case yilfc.rrfia:
				{
					return ("All");
				}

				case yilfc.levgp:
				{
					return ("ManagedCustomFolder");
				}

				case yilfc.lydqu:
				{
					return ("RssSubscriptions");
				}

				case yilfc.ldnwn:
				{
					return ("SyncIssues");
				}

				case yilfc.loqwu:
				{
					return ("ConversationHistory");
				}

				case yilfc.eyktp:
				{
					return ("Personal");
				}

				case yilfc.qjrss:
				{
					return ("RecoverableItems");
				}

				case yilfc.pumzx:
				{
					return ("NonIpmRoot");
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
