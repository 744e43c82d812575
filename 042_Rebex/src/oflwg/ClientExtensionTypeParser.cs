/*
 * Translates "Default", "Private" or "MarketPlace" to acscu members. The capital P in
 * "MarketPlace" must match exactly, or the call throws.
 */
using System;


namespace oflwg {
	internal class ClientExtensionTypeParser {
		public static acscu Parse (string value)
		{
			switch (value) {
			case "Default":
				return acscu.xcnab;
			case "Private":
				return acscu.hmrmm;
			case "MarketPlace":
				return acscu.dyrib;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ClientExtensionTypeType\'.", value));
			}
		}

	}
}
