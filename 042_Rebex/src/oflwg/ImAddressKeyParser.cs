/*
 * Accepts "ImAddress1", "ImAddress2" or "ImAddress3" and returns the ykigc member. Other strings,
 * differently cased ones and null throw.
 */
using System;


namespace oflwg {
	internal class ImAddressKeyParser {
		public static ykigc Parse (string value)
		{
			switch (value) {
			case "ImAddress1":
				return ykigc.znzqv;
			case "ImAddress2":
				return ykigc.qwame;
			case "ImAddress3":
				return ykigc.vznos;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ImAddressKeyType\'.", value));
			}
		}

	}
}
