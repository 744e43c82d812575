/*
 * Maps "NotFlagged", "Flagged" or "Complete" to FlagStatusType by exact match. The accepted text
 * is "Complete", not "Completed", and anything else throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class FlagStatusTypeParser
	{
		public static FlagStatusType Parse(string p0)
		{
			switch (p0)
			{
				case "NotFlagged":
					return FlagStatusType.NotFlagged;
				case "Flagged":
					return FlagStatusType.Flagged;
				case "Complete":
					return FlagStatusType.Complete;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'FlagStatusType'.", p0));
			}
		}
	}
}
