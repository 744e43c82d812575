/*
 * Turns "None", "Send" or "VotingOption" into the matching SendPromptType value; every other
 * string, null and empty included, makes Parse throw InvalidOperationException.
 */
using System;

namespace EwsSerialization {

	internal class SendPromptTypeParser {
		
		public static global::SendPromptType Parse(string p0) {
			if (p0 == "None") {
				return global::SendPromptType.None;
			}
			if (p0 == "Send") {
				return global::SendPromptType.Send;
			}
			if (p0 == "VotingOption") {
				return global::SendPromptType.VotingOption;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SendPromptType'.", new object[] {p0}));
		}
	}
}
