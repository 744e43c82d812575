/*
 * Converts "Locked", "Invited", "Internal" or "Everyone" into OnlineMeetingAccessLevelType by
 * exact, case-sensitive match. Null, empty and any other text throw InvalidOperationException,
 * with no fallback level chosen.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class OnlineMeetingAccessLevelTypeParser
	{
		public static OnlineMeetingAccessLevelType Parse(string p0)
		{
			switch (p0)
			{
				case "Locked":
					return OnlineMeetingAccessLevelType.Locked;
				case "Invited":
					return OnlineMeetingAccessLevelType.Invited;
				case "Internal":
					return OnlineMeetingAccessLevelType.Internal;
				case "Everyone":
					return OnlineMeetingAccessLevelType.Everyone;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'OnlineMeetingAccessLevelType'.", p0));
			}
		}
	}
}
