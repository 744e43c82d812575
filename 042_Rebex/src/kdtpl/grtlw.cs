/*
 * Converts the exact text of a flagged-for action into the matching zvtnr member. Any string
 * outside the eleven accepted ones throws.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class FlaggedForActionTypeParser {
		public static zvtnr Parse(string value) {
			// "Reply" and "ReplyToAll" are separate exact cases, so Parse("ReplyToAll") returns
			// zvtnr.oovol rather than the "Reply" member.
			switch (value) {
				case "Forward":
					return zvtnr.hinga;
				case "Reply":
					return zvtnr.nznrh;
				case "ReplyToAll":
					return zvtnr.oovol;
				case "Read":
					return zvtnr.mngvs;
				case "Call":
					return zvtnr.ovzip;
				case "Any":
					return zvtnr.abbfn;
				case "FollowUp":
					return zvtnr.dbeog;
				case "Review":
					return zvtnr.xgewq;
				case "FYI":
					return zvtnr.sfhvb;
				case "NoResponseNecessary":
					return zvtnr.ungbp;
				case "DoNotForward":
					return zvtnr.jytqt;
				default:
					// Case differences such as "Fyi", null and empty input all reach this throw.
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'FlaggedForActionType'.", value));
			}
		}
	}
}
