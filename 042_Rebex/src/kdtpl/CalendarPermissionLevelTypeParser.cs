/*
 * Converts the exact text of a calendar permission level into the matching nhgxd member, one case
 * per accepted string. Any other text, including null, throws instead of returning a value.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class CalendarPermissionLevelTypeParser {
		public static nhgxd Parse(string value) {
			// The match is ordinal and case-sensitive, so Parse("Editor") returns nhgxd.knqxu
			// while "editor" or " Editor" falls through to the default.
			switch (value) {
				case "None":
					return nhgxd.eondi;
				case "Owner":
					return nhgxd.ygoes;
				case "PublishingEditor":
					return nhgxd.lgins;
				case "Editor":
					return nhgxd.knqxu;
				case "PublishingAuthor":
					return nhgxd.kdske;
				case "Author":
					return nhgxd.suuai;
				case "NoneditingAuthor":
					return nhgxd.zcbgq;
				case "Reviewer":
					return nhgxd.mjdgn;
				case "Contributor":
					return nhgxd.mqseq;
				case "FreeBusyTimeOnly":
					return nhgxd.kmrpl;
				case "FreeBusyTimeAndSubjectAndLocation":
					return nhgxd.qqrrc;
				case "Custom":
					return nhgxd.zetsk;
				default:
					// A null value matches no case and also ends here.
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'CalendarPermissionLevelType'.", value));
			}
		}
	}
}
