/*
 * Parses the four scope tokens into ClientExtensionScopeType with ordinal, case-sensitive equality
 * checks, and throws InvalidOperationException when none match.
 */
using System;

namespace EwsSerialization {

	internal class ClientExtensionScopeTypeParser {
		
		public static global::ClientExtensionScopeType Parse(string p0) {
			if (p0 == "None") {
				return global::ClientExtensionScopeType.None;
			}
			if (p0 == "User") {
				return global::ClientExtensionScopeType.User;
			}
			if (p0 == "Organization") {
				return global::ClientExtensionScopeType.Organization;
			}
			// "Default" is an ordinary token checked last, not a fallback; unmatched input still
			// reaches the throw below.
			if (p0 == "Default") {
				return global::ClientExtensionScopeType.Default;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionScopeType'.", new object[] {p0}));
		}
	}
}
