/*
 * Maps "None", "Business", "Home" or "Other" to apxsg members. Unlike PhysicalAddressKeyParser it
 * accepts "None", and unmatched input throws.
 */
using System;


namespace oflwg {
	internal class PhysicalAddressIndexParser {
		public static apxsg Parse (string value)
		{
			switch (value) {
			case "None":
				return apxsg.zwlnf;
			case "Business":
				return apxsg.zrlfn;
			case "Home":
				return apxsg.dpvbv;
			case "Other":
				return apxsg.gsdld;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'PhysicalAddressIndexType\'.", value));
			}
		}

	}
}
