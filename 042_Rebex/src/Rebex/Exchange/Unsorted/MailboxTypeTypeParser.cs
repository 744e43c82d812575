/*
 * Converts a mailbox-kind string into one of eight MailboxTypeType members by exact ordinal
 * comparison.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class MailboxTypeTypeParser
	{
		public static MailboxTypeType Parse(string p0)
		{
			switch (p0)
			{
				case "Unknown":
					return MailboxTypeType.Unknown;
				case "OneOff":
					return MailboxTypeType.OneOff;
				case "Mailbox":
					return MailboxTypeType.Mailbox;
				// "PublicDL" and "PrivateDL" keep their upper-case DL suffix in both string and
				// member, so "PublicDl" throws.
				case "PublicDL":
					return MailboxTypeType.PublicDL;
				case "PrivateDL":
					return MailboxTypeType.PrivateDL;
				case "Contact":
					return MailboxTypeType.Contact;
				case "PublicFolder":
					return MailboxTypeType.PublicFolder;
				case "GroupMailbox":
					return MailboxTypeType.GroupMailbox;
				// "Unknown" is a real accepted value, and a string outside the list does not map
				// to it but throws.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MailboxTypeType'.", p0));
			}
		}
	}
}
