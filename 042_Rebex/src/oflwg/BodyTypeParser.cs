/*
 * Maps the exact strings "HTML" and "Text" to oqnkg members. Any other string, null included,
 * throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class BodyTypeParser {
		public static oqnkg Parse (string value)
		{
			switch (value) {
			case "HTML":
				return oqnkg.yfinq;
			case "Text":
				return oqnkg.jcavl;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'BodyTypeType\'.", value));
			}
		}

	}
}
