/*
 * Converts "None", "Owned" or "All" into the matching ufblw member, and throws for any other
 * string.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class PermissionActionTypeParser {
		public static ufblw Parse(string value) {
			// Matching is exact and case-sensitive, so "owned" throws.
			switch (value) {
				case "None":
					return ufblw.utbly;
				case "Owned":
					return ufblw.tdqkd;
				case "All":
					return ufblw.nfbyp;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'PermissionActionType'.", value));
			}
		}
	}
}
