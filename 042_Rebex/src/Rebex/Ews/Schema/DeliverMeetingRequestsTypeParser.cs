/*
 * Converts a meeting-request delivery string into DeliverMeetingRequestsType, accepting four exact
 * names and throwing InvalidOperationException otherwise.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class DeliverMeetingRequestsTypeParser
	{
		public static DeliverMeetingRequestsType Parse(string value)
		{
			switch (value)
			{
			// Matching is on the whole string, so "DelegatesAndMe" does not match this case
			// despite the shared prefix.
			case "DelegatesOnly":
				return DeliverMeetingRequestsType.DelegatesOnly;
			case "DelegatesAndMe":
				return DeliverMeetingRequestsType.DelegatesAndMe;
			case "DelegatesAndSendInformationToMe":
				return DeliverMeetingRequestsType.DelegatesAndSendInformationToMe;
			case "NoForward":
				return DeliverMeetingRequestsType.NoForward;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'DeliverMeetingRequestsType'.", value));
		}
	}
}
