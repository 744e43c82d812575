/*
 * Converts the ordinal names First through Fourth, and Last, to txyxe members. There is no "Fifth"
 * label, so that string, like any unmatched or null value, throws.
 */
using System;


namespace oflwg {
	internal class DayOfWeekIndexParser {
		public static txyxe Parse (string value)
		{
			switch (value) {
			case "First":
				return txyxe.ljvwr;
			case "Second":
				return txyxe.kbsbw;
			case "Third":
				return txyxe.eapkf;
			case "Fourth":
				return txyxe.vqbql;
			case "Last":
				return txyxe.rttlu;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'DayOfWeekIndexType\'.", value));
			}
		}

	}
}
