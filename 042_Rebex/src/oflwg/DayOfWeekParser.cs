/*
 * Maps a single day name, or one of the group names Day, Weekday and WeekendDay, to an mfjnx
 * member using an exact, case-sensitive switch.
 */
using System;


namespace oflwg {
	internal class DayOfWeekParser {
		public static mfjnx Parse (string value)
		{
			// The copy in text only feeds the switch; the error message still reports value.
			string text = value;
			switch (text) {
			case "Sunday":
				return mfjnx.ssxge;
			case "Monday":
				return mfjnx.wsmry;
			case "Tuesday":
				return mfjnx.zshzh;
			case "Wednesday":
				return mfjnx.paceh;
			case "Thursday":
				return mfjnx.thvjq;
			case "Friday":
				return mfjnx.xkuti;
			case "Saturday":
				return mfjnx.fmdgg;
			case "Day":
				return mfjnx.hqydg;
			case "Weekday":
				return mfjnx.srigr;
			case "WeekendDay":
				return mfjnx.rigqm;
			// Abbreviations such as "Mon", lowercase names and null all fall through here.
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'DayOfWeekType\'.", value));
			}
		}

	}
}
