/*
 * Converts five attendee-role strings to msyym members and throws InvalidOperationException for
 * anything else.
 */
using System;

namespace gnyis
{
    internal class MeetingAttendeeTypeParser
    {
        public static msyym Parse(string value)
        {
            switch (value)
            {
                case "Organizer":
                    return msyym.tdsio;
                case "Required":
                    return msyym.utocu;
                case "Optional":
                    return msyym.ogglk;
                // "Room" and "Resource" are separate keys that return tnrkb and fpqkf; neither is
                // treated as a kind of the other.
                case "Room":
                    return msyym.tnrkb;
                case "Resource":
                    return msyym.fpqkf;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'MeetingAttendeeType'.", value));
            }
        }
    }
}
