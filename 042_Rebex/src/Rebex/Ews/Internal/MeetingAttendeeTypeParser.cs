/*
 * Converts one of five exact strings (Organizer, Required, Optional, Room, Resource) into the
 * same-named MeetingAttendeeType member; any other input, including differently cased text, is
 * rejected with an InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class MeetingAttendeeTypeParser
    {
        public static MeetingAttendeeType Parse(string p0)
        {
            switch (p0)
            {
                case "Organizer":
                    return MeetingAttendeeType.Organizer;
                case "Required":
                    return MeetingAttendeeType.Required;
                case "Optional":
                    return MeetingAttendeeType.Optional;
                case "Room":
                    return MeetingAttendeeType.Room;
                case "Resource":
                    return MeetingAttendeeType.Resource;
                // The message embeds the rejected input, so passing "required" yields a message
                // quoting 'required'.
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'MeetingAttendeeType'.", new object[] { p0 }));
            }
        }
    }
}
