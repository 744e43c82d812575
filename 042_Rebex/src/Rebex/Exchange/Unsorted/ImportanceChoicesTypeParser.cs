/*
 * Turns "Low", "Normal" or "High" into ImportanceChoicesType by exact ordinal comparison. There is
 * no fallback to Normal, so unknown or null input throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ImportanceChoicesTypeParser
	{
		public static ImportanceChoicesType Parse(string p0)
		{
			switch (p0)
			{
				case "Low":
					return ImportanceChoicesType.Low;
				case "Normal":
					return ImportanceChoicesType.Normal;
				case "High":
					return ImportanceChoicesType.High;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ImportanceChoicesType'.", p0));
			}
		}
	}
}
