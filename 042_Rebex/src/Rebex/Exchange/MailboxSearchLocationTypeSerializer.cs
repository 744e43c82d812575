/*
 * Maps the three MailboxSearchLocationType members to their XML text, writing it to an XmlWriter
 * in WriteValue or returning it from ToXmlString; both switches must list the same members with
 * the same spellings.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class MailboxSearchLocationTypeSerializer
	{
		public static void WriteValue(XmlWriter writer, MailboxSearchLocationType value)
		{
			switch (value)
			{
				case MailboxSearchLocationType.PrimaryOnly:
					writer.WriteValue("PrimaryOnly");
					return;
				case MailboxSearchLocationType.ArchiveOnly:
					writer.WriteValue("ArchiveOnly");
					return;
				case MailboxSearchLocationType.All:
					writer.WriteValue("All");
					return;
				default:
					// Any other value, such as a cast integer, throws here and writes nothing;
					// ToXmlString follows the same rule.
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(MailboxSearchLocationType value)
		{
			switch (value)
			{
				case MailboxSearchLocationType.PrimaryOnly:
					return "PrimaryOnly";
				case MailboxSearchLocationType.ArchiveOnly:
					return "ArchiveOnly";
				case MailboxSearchLocationType.All:
					return "All";
				default:
					throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
