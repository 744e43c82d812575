/*
 * Maps "Default", "Private" or "MarketPlace" to ClientExtensionTypeType. The check is
 * case-sensitive, so "Marketplace" with a lower-case p is rejected with InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ClientExtensionTypeTypeParser
	{
		public static ClientExtensionTypeType Parse(string p0)
		{
			switch (p0)
			{
				case "Default":
					return ClientExtensionTypeType.Default;
				case "Private":
					return ClientExtensionTypeType.Private;
				case "MarketPlace":
					return ClientExtensionTypeType.MarketPlace;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionTypeType'.", p0));
			}
		}
	}
}
