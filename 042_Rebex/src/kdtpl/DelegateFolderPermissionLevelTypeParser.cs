/*
 * Converts the exact text of a delegate folder permission level into the matching jerzh member.
 * Only five strings are accepted, and any other value throws.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class DelegateFolderPermissionLevelTypeParser {
		public static jerzh Parse(string value) {
			// PermissionLevelTypeParser accepts names such as "Owner" or "Contributor", but they
			// are not cases here and reach the default.
			switch (value) {
				case "None":
					return jerzh.pxdhf;
				case "Editor":
					return jerzh.fzrgb;
				case "Reviewer":
					return jerzh.hngzw;
				case "Author":
					return jerzh.gjnnj;
				case "Custom":
					return jerzh.epfkh;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'DelegateFolderPermissionLevelType'.", value));
			}
		}
	}
}
