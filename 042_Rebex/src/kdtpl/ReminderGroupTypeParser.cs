/*
 * Converts "Task" or "Calendar" into the matching zdous member, and throws for any other string.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class ReminderGroupTypeParser {
		public static zdous Parse(string value) {
			// Null, empty or differently cased text such as "task" throws.
			switch (value) {
				case "Task":
					return zdous.pocfz;
				case "Calendar":
					return zdous.hdxfx;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ReminderGroupType'.", value));
			}
		}
	}
}
