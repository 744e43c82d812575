/*
 * Converts the exact text of a calendar read-access level into the matching ijqjp member, and
 * throws for any string outside the four accepted ones.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class CalendarPermissionReadAccessTypeParser {
		public static ijqjp Parse(string value) {
			switch (value) {
				case "None":
					return ijqjp.xurwn;
				case "TimeOnly":
					return ijqjp.tfgsy;
				case "TimeAndSubjectAndLocation":
					return ijqjp.cchad;
				case "FullDetails":
					return ijqjp.hjxle;
				default:
					// Any text outside the four listed cases, including null or the empty string,
					// throws InvalidOperationException.
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'CalendarPermissionReadAccessType'.", value));
			}
		}
	}
}
