/*
 * Maps a hold-status text value to its HoldStatusType member by exact, case-sensitive comparison,
 * and throws InvalidOperationException for any other text.
 */
using System;

namespace Rebex.Ews.Parsers
{
	internal class HoldStatusTypeParser
	{
		public static HoldStatusType Parse(string p0)
		{
			if (p0 == "NotOnHold")
			{
				return HoldStatusType.NotOnHold;
			}
			if (p0 == "Pending")
			{
				return HoldStatusType.Pending;
			}
			if (p0 == "OnHold")
			{
				return HoldStatusType.OnHold;
			}
			if (p0 == "PartialHold")
			{
				return HoldStatusType.PartialHold;
			}
			if (p0 == "Failed")
			{
				return HoldStatusType.Failed;
			}
			// Null, empty or padded text reaches this throw too, because nothing is trimmed or
			// case-folded.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'HoldStatusType'.", p0));
		}
	}
}
