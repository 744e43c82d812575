/*
 * Maps "Disabled", "Internal" or "Everyone" to PresentersType by exact ordinal match, and other
 * text, case variants and null throw InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class PresentersTypeParser
	{
		public static PresentersType Parse(string p0)
		{
			switch (p0)
			{
				case "Disabled":
					return PresentersType.Disabled;
				case "Internal":
					return PresentersType.Internal;
				case "Everyone":
					return PresentersType.Everyone;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PresentersType'.", p0));
			}
		}
	}
}
