/*
 * Maps one of four exact text tokens onto CalendarItemTypeType by checking each in turn, and
 * throws InvalidOperationException otherwise.
 */
using System;

namespace EwsSerialization {

	internal class CalendarItemTypeTypeParser {
		
		public static global::CalendarItemTypeType Parse(string p0) {
			if (p0 == "Single") {
				return global::CalendarItemTypeType.Single;
			}
			if (p0 == "Occurrence") {
				return global::CalendarItemTypeType.Occurrence;
			}
			if (p0 == "Exception") {
				return global::CalendarItemTypeType.Exception;
			}
			if (p0 == "RecurringMaster") {
				return global::CalendarItemTypeType.RecurringMaster;
			}
			// Case and spacing matter: "single" or "Single " match no check and land here, as do
			// null and the empty string.
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'CalendarItemTypeType'.", new object[] {p0}));
		}
	}
}
