/*
 * Turns "Period" or "Group" into an lvwkl member. Any other string, including null or lowercase
 * forms, throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class TransitionTargetKindParser {
		public static lvwkl Parse (string value)
		{
			switch (value) {
			case "Period":
				return lvwkl.yatbz;
			case "Group":
				return lvwkl.sandm;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'TransitionTargetKindType\'.", value));
			}
		}

	}
}
