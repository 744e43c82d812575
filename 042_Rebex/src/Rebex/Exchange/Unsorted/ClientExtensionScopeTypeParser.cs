/*
 * Parses a scope string into ClientExtensionScopeType by exact match on the four member names.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ClientExtensionScopeTypeParser
	{
		public static ClientExtensionScopeType Parse(string p0)
		{
			switch (p0)
			{
				// "None" is an ordinary accepted value, distinct from a missing one: null or ""
				// does not map to None but reaches the exception.
				case "None":
					return ClientExtensionScopeType.None;
				case "User":
					return ClientExtensionScopeType.User;
				case "Organization":
					return ClientExtensionScopeType.Organization;
				case "Default":
					return ClientExtensionScopeType.Default;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionScopeType'.", p0));
			}
		}
	}
}
