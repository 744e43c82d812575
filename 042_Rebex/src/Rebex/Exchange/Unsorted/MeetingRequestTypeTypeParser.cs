/*
 * Parses a meeting-request kind into one of seven MeetingRequestTypeType members, each accepted
 * only under its exact member spelling.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class MeetingRequestTypeTypeParser
	{
		public static MeetingRequestTypeType Parse(string p0)
		{
			switch (p0)
			{
				// "None" maps to its own member, while null, "" and case variants such as "none"
				// reach the exception instead.
				case "None":
					return MeetingRequestTypeType.None;
				case "FullUpdate":
					return MeetingRequestTypeType.FullUpdate;
				case "InformationalUpdate":
					return MeetingRequestTypeType.InformationalUpdate;
				case "NewMeetingRequest":
					return MeetingRequestTypeType.NewMeetingRequest;
				case "Outdated":
					return MeetingRequestTypeType.Outdated;
				case "SilentUpdate":
					return MeetingRequestTypeType.SilentUpdate;
				case "PrincipalWantsCopy":
					return MeetingRequestTypeType.PrincipalWantsCopy;
				// Strings that differ only slightly from a listed name, such as "NewMeeting" or
				// "silentupdate", also land here.
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MeetingRequestTypeType'.", p0));
			}
		}
	}
}
