/*
 * Turns "Everyone" or "SpecificUsers" into an skxdc member. Matching is case-sensitive, and any
 * other value, null included, raises InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class ClientExtensionProvidedToParser {
		public static skxdc Parse (string value)
		{
			switch (value) {
			case "Everyone":
				return skxdc.kkejt;
			case "SpecificUsers":
				return skxdc.osdvc;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ClientExtensionProvidedToType\'.", value));
			}
		}

	}
}
