/*
 * Accepts only "EmailAddress1" through "EmailAddress3" and returns the matching uhafr member.
 * "EmailAddress4", lowercase forms and null throw InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class EmailAddressKeyParser {
		public static uhafr Parse (string value)
		{
			switch (value) {
			case "EmailAddress1":
				return uhafr.yxjyo;
			case "EmailAddress2":
				return uhafr.nxdtg;
			case "EmailAddress3":
				return uhafr.zdkfx;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'EmailAddressKeyType\'.", value));
			}
		}

	}
}
