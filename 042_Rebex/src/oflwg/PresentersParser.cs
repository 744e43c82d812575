/*
 * Maps "Disabled", "Internal" or "Everyone" to lxpsm members. Any other string, including null or
 * different casing, throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class PresentersParser {
		public static lxpsm Parse (string value)
		{
			switch (value) {
			case "Disabled":
				return lxpsm.yhdwy;
			case "Internal":
				return lxpsm.tkddk;
			case "Everyone":
				return lxpsm.irspk;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'PresentersType\'.", value));
			}
		}

	}
}
