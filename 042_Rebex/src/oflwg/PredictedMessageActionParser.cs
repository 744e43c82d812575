/*
 * Accepts only the string "None" and returns fnhks.baeyx. Every other value, including null,
 * throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class PredictedMessageActionParser {
		public static fnhks Parse (string value)
		{
			string text = value;
			switch (text) {
			case "None":
				return fnhks.baeyx;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'PredictedMessageActionType\'.", value));
			}
		}

	}
}
