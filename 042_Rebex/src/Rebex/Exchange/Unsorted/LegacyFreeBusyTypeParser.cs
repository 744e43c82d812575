/*
 * Converts a free/busy string into LegacyFreeBusyType and accepts six exact spellings.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class LegacyFreeBusyTypeParser
	{
		public static LegacyFreeBusyType Parse(string p0)
		{
			switch (p0)
			{
				case "Free":
					return LegacyFreeBusyType.Free;
				case "Tentative":
					return LegacyFreeBusyType.Tentative;
				case "Busy":
					return LegacyFreeBusyType.Busy;
				// The input must be the upper-case "OOF" while the member is Oof, so the member
				// name "Oof" itself is not accepted and throws.
				case "OOF":
					return LegacyFreeBusyType.Oof;
				case "WorkingElsewhere":
					return LegacyFreeBusyType.WorkingElsewhere;
				case "NoData":
					return LegacyFreeBusyType.NoData;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'LegacyFreeBusyType'.", p0));
			}
		}
	}
}
