/*
 * Converts a search-location text value ("PrimaryOnly", "ArchiveOnly" or "All") into
 * MailboxSearchLocationType with case-sensitive checks made in order, and throws
 * InvalidOperationException otherwise.
 */
using System;

namespace Rebex.Ews.Parsers
{
	internal class MailboxSearchLocationTypeParser
	{
		public static MailboxSearchLocationType Parse(string p0)
		{
			if (p0 == "PrimaryOnly")
			{
				return MailboxSearchLocationType.PrimaryOnly;
			}
			if (p0 == "ArchiveOnly")
			{
				return MailboxSearchLocationType.ArchiveOnly;
			}
			if (p0 == "All")
			{
				return MailboxSearchLocationType.All;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MailboxSearchLocationType'.", p0));
		}
	}
}
