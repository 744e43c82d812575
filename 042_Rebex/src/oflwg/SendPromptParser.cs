/*
 * Maps "None", "Send" or "VotingOption" to qumcr members. Any other input, null included, throws
 * InvalidOperationException naming the value.
 */
using System;


namespace oflwg {
	internal class SendPromptParser {
		public static qumcr Parse (string value)
		{
			switch (value) {
			case "None":
				return qumcr.mhfai;
			case "Send":
				return qumcr.gvtbw;
			case "VotingOption":
				return qumcr.bhrfw;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'SendPromptType\'.", value));
			}
		}

	}
}
