/*
 * Turns an attendee-role token into the MeetingAttendeeType member of the same name, through a
 * string switch with five cases and no default.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class LEE
	{
		public LEE()
		{
		}
		
		public static MeetingAttendeeType D(string value)
		{
			switch (value) 
			{
				case "Organizer" :
					return MeetingAttendeeType.Organizer;
				case "Required" :
					return MeetingAttendeeType.Required;
				case "Optional" :
					return MeetingAttendeeType.Optional;
				case "Room" :
					return MeetingAttendeeType.Room;
				case "Resource" :
					return MeetingAttendeeType.Resource;
			}
            // Any other spelling, including null, reaches this throw, and the message embeds the
            // rejected value.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'MeetingAttendeeType'.", value));
        }
	}
}
