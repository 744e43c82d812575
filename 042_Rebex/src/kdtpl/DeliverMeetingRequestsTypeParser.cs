/*
 * Converts the exact text of a meeting-request delivery setting into the matching xcoxy member.
 * Any of the other strings throws.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class DeliverMeetingRequestsTypeParser {
		public static xcoxy Parse(string value) {
			// The comparison is exact, so Parse("NoForward") returns xcoxy.rbctq and "noforward"
			// throws.
			switch (value) {
				case "DelegatesOnly":
					return xcoxy.klqlb;
				case "DelegatesAndMe":
					return xcoxy.nhzop;
				case "DelegatesAndSendInformationToMe":
					return xcoxy.iekwz;
				case "NoForward":
					return xcoxy.rbctq;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'DeliverMeetingRequestsType'.", value));
			}
		}
	}
}
