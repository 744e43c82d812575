/*
 * Converts "None" or "FullDetails" into the matching gjpht member, and throws for any other
 * string.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class PermissionReadAccessTypeParser {
		public static gjpht Parse(string value) {
			// "TimeOnly" is accepted by CalendarPermissionReadAccessTypeParser but reaches the
			// default here.
			switch (value) {
				case "None":
					return gjpht.fseoj;
				case "FullDetails":
					return gjpht.mwayn;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'PermissionReadAccessType'.", value));
			}
		}
	}
}
