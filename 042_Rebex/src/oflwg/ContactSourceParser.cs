/*
 * Maps "ActiveDirectory" or "Store" to ipgds members and throws InvalidOperationException for
 * every other string, including null.
 */
using System;


namespace oflwg {
	internal class ContactSourceParser {
		public static ipgds Parse (string value)
		{
			switch (value) {
			case "ActiveDirectory":
				return ipgds.zxxhw;
			case "Store":
				return ipgds.qresc;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ContactSourceType\'.", value));
			}
		}

	}
}
