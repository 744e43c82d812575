/*
 * Converts "Everyone" or "SpecificUsers" into the matching ClientExtensionProvidedToType member;
 * any other string, null included, makes Parse throw InvalidOperationException.
 */
using System;

namespace EwsSerialization {

	internal class ClientExtensionProvidedToTypeParser {
		
		public static global::ClientExtensionProvidedToType Parse(string p0) {
			if (p0 == "Everyone") {
				return global::ClientExtensionProvidedToType.Everyone;
			}
			if (p0 == "SpecificUsers") {
				return global::ClientExtensionProvidedToType.SpecificUsers;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionProvidedToType'.", new object[] {p0}));
		}
	}
}
