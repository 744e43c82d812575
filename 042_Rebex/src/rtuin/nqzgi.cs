/*
 * Converts one of four fixed spellings into a jsthn member by exact, case-sensitive match, such as
 * "NoForward" to jsthn.pmsku; anything else raises InvalidOperationException.
 */
using rtuin;

namespace rtuin {
	internal class nqzgi {
		public static jsthn kfdee(string value) {
			switch (value) {
			case "DelegatesOnly":
                return jsthn.zkkbh;
			case "DelegatesAndMe":
                return jsthn.vjuva;
			case "DelegatesAndSendInformationToMe":
                return jsthn.momew;
			case "NoForward":
                return jsthn.pmsku;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'DeliverMeetingRequestsType\'.");
		}
	}
}
