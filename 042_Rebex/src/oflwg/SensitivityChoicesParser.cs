/*
 * Maps "Normal", "Personal", "Private" or "Confidential" to the same-named
 * Rebex.Exchange.SensitivityChoicesType member, so each accepted input equals the returned
 * member's name. Unmatched text, different casing or null throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class SensitivityChoicesParser {
		public static Rebex.Exchange.SensitivityChoicesType Parse (string value)
		{
			switch (value) {
			case "Normal":
				return Rebex.Exchange.SensitivityChoicesType.Normal;
			case "Personal":
				return Rebex.Exchange.SensitivityChoicesType.Personal;
			case "Private":
				return Rebex.Exchange.SensitivityChoicesType.Private;
			case "Confidential":
				return Rebex.Exchange.SensitivityChoicesType.Confidential;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'SensitivityChoicesType\'.", value));
			}
		}

	}
}
