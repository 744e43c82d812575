/*
 * Maps "NotFlagged", "Flagged" or "Complete" to dmszn members. "Completed", any other unmatched
 * string and null throw InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class FlagStatusParser {
		public static dmszn Parse (string value)
		{
			switch (value) {
			case "NotFlagged":
				return dmszn.cwyan;
			case "Flagged":
				return dmszn.fwzke;
			case "Complete":
				return dmszn.qjjcp;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'FlagStatusType\'.", value));
			}
		}

	}
}
