/*
 * Parses an English month name into MonthNamesType through a switch on the exact string, throwing
 * InvalidOperationException for anything that is not one of the twelve full names.
 */
using System;

namespace EwsSerialization {

	internal class MonthNamesTypeParser {
		
		public static global::MonthNamesType Parse(string p0) {
			// Matching is ordinal and case-sensitive with no trimming or abbreviations, so "March"
			// maps to March while "march", "Mar" or "3" all fall through to the throw.
			switch (p0) {
				case "January":
					return global::MonthNamesType.January;
				case "February":
					return global::MonthNamesType.February;
				case "March":
					return global::MonthNamesType.March;
				case "April":
					return global::MonthNamesType.April;
				case "May":
					return global::MonthNamesType.May;
				case "June":
					return global::MonthNamesType.June;
				case "July":
					return global::MonthNamesType.July;
				case "August":
					return global::MonthNamesType.August;
				case "September":
					return global::MonthNamesType.September;
				case "October":
					return global::MonthNamesType.October;
				case "November":
					return global::MonthNamesType.November;
				case "December":
					return global::MonthNamesType.December;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MonthNamesType'.", new object[] {p0}));
		}
	}
}
