/*
 * Maps a response token onto ResponseTypeType by checking six exact strings in turn, and throws
 * InvalidOperationException when none matches.
 */
using System;

namespace EwsSerialization {

	internal class ResponseTypeTypeParser {
		
		public static global::ResponseTypeType Parse(string p0) {
			if (p0 == "Unknown") {
				return global::ResponseTypeType.Unknown;
			}
			if (p0 == "Organizer") {
				return global::ResponseTypeType.Organizer;
			}
			if (p0 == "Tentative") {
				return global::ResponseTypeType.Tentative;
			}
			// The tokens are "Accept" and "Decline", not "Accepted" or "Declined"; those longer
			// forms match no check and throw.
			if (p0 == "Accept") {
				return global::ResponseTypeType.Accept;
			}
			if (p0 == "Decline") {
				return global::ResponseTypeType.Decline;
			}
			if (p0 == "NoResponseReceived") {
				return global::ResponseTypeType.NoResponseReceived;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ResponseTypeType'.", new object[] {p0}));
		}
	}
}
