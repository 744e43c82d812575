/*
 * Parses a hold-state string into one of five HoldStatusType members, comparing ordinally and
 * case-sensitively.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class HoldStatusTypeParser
	{
		public static HoldStatusType Parse(string p0)
		{
			switch (p0)
			{
				case "NotOnHold":
					return HoldStatusType.NotOnHold;
				case "Pending":
					return HoldStatusType.Pending;
				case "OnHold":
					return HoldStatusType.OnHold;
				case "PartialHold":
					return HoldStatusType.PartialHold;
				case "Failed":
					return HoldStatusType.Failed;
				// "Failed" is a normal return value, and only strings outside the five listed,
				// including null and "", reach this exception.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'HoldStatusType'.", p0));
			}
		}
	}
}
