/*
 * Converts one of five fixed spellings to an xgdwo member with exact, case-sensitive matching, so
 * "OnHold" gives xgdwo.sbkun. Unrecognised text, null included, throws.
 */
using rtuin;

namespace rtuin {
	internal class ymmbe {
		public static xgdwo sgibr(string value) {
			switch (value) {
			case "NotOnHold":
                return xgdwo.dkxsb;
			case "Pending":
                return xgdwo.lltml;
			case "OnHold":
                return xgdwo.sbkun;
			case "PartialHold":
                return xgdwo.yvubz;
			case "Failed":
                return xgdwo.atyli;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'HoldStatusType\'.");
		}
	}
}
