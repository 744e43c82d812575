/*
 * Converts one of four exact, case-sensitive strings into the matching cbcnz member. A mismatch
 * such as "single", or null, reaches the default branch and throws.
 */
using System;


namespace oflwg {
	internal class CalendarItemTypeParser {
		public static cbcnz Parse (string value)
		{
			switch (value) {
			case "Single":
				return cbcnz.razcj;
			case "Occurrence":
				return cbcnz.zkjfw;
			case "Exception":
				return cbcnz.cmjcb;
			case "RecurringMaster":
				return cbcnz.bpubl;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'CalendarItemTypeType\'.", value));
			}
		}

	}
}
