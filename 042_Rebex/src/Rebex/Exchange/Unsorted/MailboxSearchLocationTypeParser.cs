/*
 * Maps "PrimaryOnly", "ArchiveOnly" or "All" to MailboxSearchLocationType. Matching is ordinal, so
 * "all" or "Primary" throws InvalidOperationException rather than defaulting to All.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class MailboxSearchLocationTypeParser
	{
		public static MailboxSearchLocationType Parse(string p0)
		{
			switch (p0)
			{
				case "PrimaryOnly":
					return MailboxSearchLocationType.PrimaryOnly;
				case "ArchiveOnly":
					return MailboxSearchLocationType.ArchiveOnly;
				case "All":
					return MailboxSearchLocationType.All;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MailboxSearchLocationType'.", p0));
			}
		}
	}
}
