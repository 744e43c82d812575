/*
 * Maps one of six availability strings, such as "OOF" or "NoData", to an arluv member. "OOF" must
 * be uppercase, and any mismatch or null throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class LegacyFreeBusyParser {
		public static arluv Parse (string value)
		{
			switch (value) {
			case "Free":
				return arluv.odubm;
			case "Tentative":
				return arluv.swpvt;
			case "Busy":
				return arluv.ayzjj;
			case "OOF":
				return arluv.mmqfw;
			case "WorkingElsewhere":
				return arluv.wmjne;
			case "NoData":
				return arluv.jqydr;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'LegacyFreeBusyType\'.", value));
			}
		}

	}
}
