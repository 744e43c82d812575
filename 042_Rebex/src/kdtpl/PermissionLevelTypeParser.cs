/*
 * Converts the exact text of a folder permission level into the matching fufms member, and throws
 * for any string outside the ten accepted ones.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class PermissionLevelTypeParser {
		public static fufms Parse(string value) {
			// The cases are those of CalendarPermissionLevelTypeParser minus "FreeBusyTimeOnly"
			// and "FreeBusyTimeAndSubjectAndLocation", so either of those strings throws here.
			switch (value) {
				case "None":
					return fufms.pzdzd;
				case "Owner":
					return fufms.drwpf;
				case "PublishingEditor":
					return fufms.omxed;
				case "Editor":
					return fufms.flznc;
				case "PublishingAuthor":
					return fufms.cbjcn;
				case "Author":
					return fufms.qipju;
				case "NoneditingAuthor":
					return fufms.bubrn;
				case "Reviewer":
					return fufms.absve;
				case "Contributor":
					return fufms.nfndc;
				case "Custom":
					return fufms.jhyan;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'PermissionLevelType'.", value));
			}
		}
	}
}
