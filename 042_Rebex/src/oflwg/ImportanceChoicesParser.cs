/*
 * Maps "Low", "Normal" or "High" to wlhox members with a case-sensitive switch. Unmatched or null
 * input throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class ImportanceChoicesParser {
		public static wlhox Parse (string value)
		{
			switch (value) {
			case "Low":
				return wlhox.cdrhb;
			case "Normal":
				return wlhox.tkulo;
			case "High":
				return wlhox.ggxuy;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ImportanceChoicesType\'.", value));
			}
		}

	}
}
