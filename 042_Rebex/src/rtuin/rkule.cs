/*
 * Maps the five spellings that vhznk.eyisc also accepts, but to jbedr members rather than kwpuv;
 * "True" gives jbedr.dkpnx here. Unmatched text throws.
 */
using rtuin;

namespace rtuin {
	internal class rkule {
		public static jbedr hkuuf(string value) {
			switch (value) {
			case "AllInternal":
                return jbedr.oastu;
			case "And":
                return jbedr.zwube;
			case "RecipientIs":
                return jbedr.jzvid;
			case "SenderDepartments":
                return jbedr.oagmw;
			case "True":
                return jbedr.dkpnx;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'ItemsChoiceType3\'.");
		}
	}
}
