/*
 * Parses the week-position tokens First through Fourth plus Last into DayOfWeekIndexType, and
 * throws InvalidOperationException on any other text.
 */
using System;

namespace EwsSerialization {

	internal class DayOfWeekIndexTypeParser {
		
		public static global::DayOfWeekIndexType Parse(string p0) {
			if (p0 == "First") {
				return global::DayOfWeekIndexType.First;
			}
			if (p0 == "Second") {
				return global::DayOfWeekIndexType.Second;
			}
			if (p0 == "Third") {
				return global::DayOfWeekIndexType.Third;
			}
			if (p0 == "Fourth") {
				return global::DayOfWeekIndexType.Fourth;
			}
			// There is no "Fifth" token; input such as "Fifth" or "5" reaches the throw rather
			// than mapping to Last.
			if (p0 == "Last") {
				return global::DayOfWeekIndexType.Last;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DayOfWeekIndexType'.", new object[] {p0}));
		}
	}
}
