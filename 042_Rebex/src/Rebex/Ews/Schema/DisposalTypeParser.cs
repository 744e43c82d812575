/*
 * Maps the three disposal strings to DisposalType values by exact, case-sensitive match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class DisposalTypeParser
	{
		public static DisposalType Parse(string value)
		{
			switch (value)
			{
				case "HardDelete":
					return DisposalType.HardDelete;
				case "SoftDelete":
					return DisposalType.SoftDelete;
				case "MoveToDeletedItems":
					return DisposalType.MoveToDeletedItems;
				// Any other input, null included, raises InvalidOperationException, so there is no
				// fallback disposal value.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DisposalType'.", value));
			}
		}
	}
}
