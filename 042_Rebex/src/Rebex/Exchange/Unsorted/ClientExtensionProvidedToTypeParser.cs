/*
 * Turns "Everyone" or "SpecificUsers" into the matching ClientExtensionProvidedToType. Matching is
 * ordinal and case-sensitive, so "everyone", null or an empty string throws
 * InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ClientExtensionProvidedToTypeParser
	{
		public static ClientExtensionProvidedToType Parse(string p0)
		{
			switch (p0)
			{
				case "Everyone":
					return ClientExtensionProvidedToType.Everyone;
				case "SpecificUsers":
					return ClientExtensionProvidedToType.SpecificUsers;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionProvidedToType'.", p0));
			}
		}
	}
}
