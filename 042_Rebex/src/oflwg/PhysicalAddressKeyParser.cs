/*
 * Converts "Business", "Home" or "Other" to rbjhq members. "None" is not accepted here and, like
 * null, throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class PhysicalAddressKeyParser {
		public static rbjhq Parse (string value)
		{
			switch (value) {
			case "Business":
				return rbjhq.jeuuz;
			case "Home":
				return rbjhq.eywje;
			case "Other":
				return rbjhq.ihcrg;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'PhysicalAddressKeyType\'.", value));
			}
		}

	}
}
