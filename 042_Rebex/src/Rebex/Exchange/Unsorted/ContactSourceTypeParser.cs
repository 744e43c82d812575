/*
 * Converts "ActiveDirectory" or "Store" into ContactSourceType by exact ordinal comparison, and
 * every other input, null included, throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ContactSourceTypeParser
	{
		public static ContactSourceType Parse(string p0)
		{
			switch (p0)
			{
				case "ActiveDirectory":
					return ContactSourceType.ActiveDirectory;
				case "Store":
					return ContactSourceType.Store;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ContactSourceType'.", p0));
			}
		}
	}
}
