/*
 * Maps one of eleven fixed spellings to the matching zsuar member by exact, case-sensitive
 * comparison, so "Any" gives zsuar.rumax while "any" does not match.
 */
using rtuin;

namespace rtuin {
	internal class apnan {
		public static zsuar oyoct(string value) {
			switch (value) {
			case "Any":
                return zsuar.rumax;
			case "Call":
                return zsuar.ctqwf;
			case "DoNotForward":
                return zsuar.talom;
			case "FollowUp":
                return zsuar.hioda;
			case "FYI":
                return zsuar.xhiqy;
			case "Forward":
                return zsuar.xbvzo;
			case "NoResponseNecessary":
                return zsuar.gimxy;
			case "Read":
                return zsuar.eognw;
			case "Reply":
                return zsuar.qjulr;
			case "ReplyToAll":
                return zsuar.hjbej;
			case "Review":
                return zsuar.oyiih;
			}
			// Every unmatched input ends here, null included, since null matches no case; string
			// concatenation then shows it as empty quotes in the message.
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'FlaggedForActionType\'.");
		}
	}
}
