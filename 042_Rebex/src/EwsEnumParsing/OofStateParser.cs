/*
 * Converts "Disabled", "Enabled" or "Scheduled" into the matching OofState member. Any other
 * string, compared case-sensitively, raises InvalidOperationException.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class OofStateParser
	{
		public static OofState Parse(string value)
		{
			switch (value)
			{
				case "Disabled":
					return OofState.Disabled;
				case "Enabled":
					return OofState.Enabled;
				case "Scheduled":
					return OofState.Scheduled;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'OofState'.", new object[]
			{
				value
			}));
		}
	}
}
