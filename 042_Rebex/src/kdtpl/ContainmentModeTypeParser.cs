/*
 * Converts the exact text of a containment mode into the matching lmloi member, and throws for any
 * string outside the five accepted ones.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class ContainmentModeTypeParser {
		public static lmloi Parse(string value) {
			// Matching is case-sensitive, so Parse("Prefixed") returns lmloi.nwxpw but "prefixed"
			// throws.
			switch (value) {
				case "FullString":
					return lmloi.dxeor;
				case "Prefixed":
					return lmloi.nwxpw;
				case "Substring":
					return lmloi.cfede;
				case "PrefixOnWords":
					return lmloi.qyqfz;
				case "ExactPhrase":
					return lmloi.eeals;
				default:
					// Null input also lands here.
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ContainmentModeType'.", value));
			}
		}
	}
}
