/*
 * Translates one of five hold states, from "NotOnHold" to "Failed", into an ncqjg member. The
 * switch is case-sensitive, so "onhold" or null reaches the default branch and throws.
 */
using System;


namespace oflwg {
	internal class HoldStatusParser {
		public static ncqjg Parse (string value)
		{
			switch (value) {
			case "NotOnHold":
				return ncqjg.hmjrd;
			case "Pending":
				return ncqjg.ibzjo;
			case "OnHold":
				return ncqjg.jwrtu;
			case "PartialHold":
				return ncqjg.cicsb;
			case "Failed":
				return ncqjg.ximfe;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'HoldStatusType\'.", value));
			}
		}

	}
}
