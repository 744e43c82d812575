/*
 * Maps "Default", "Private" and "MarketPlace" to ClientExtensionTypeType; spelling must match
 * exactly, so "Marketplace" with a lowercase p throws InvalidOperationException.
 */
using System;

namespace EwsSerialization {

	internal class ClientExtensionTypeTypeParser {
		
		public static global::ClientExtensionTypeType Parse(string p0) {
			if (p0 == "Default") {
				return global::ClientExtensionTypeType.Default;
			}
			if (p0 == "Private") {
				return global::ClientExtensionTypeType.Private;
			}
			if (p0 == "MarketPlace") {
				return global::ClientExtensionTypeType.MarketPlace;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ClientExtensionTypeType'.", new object[] {p0}));
		}
	}
}
