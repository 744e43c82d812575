using System;

namespace xxeeh {
    internal class MeetingAttendeeTypeParser {
        public static rimze Parse(string value) {
            switch (value) {
                case "Organizer":
                    return rimze.llbeq;
                case "Required":
                    return rimze.ddxta;
                case "Optional":
                    return rimze.ojgye;
                case "Room":
                    return rimze.buwra;
                case "Resource":
                    return rimze.rggts;
                default:
                    // Matching is exact, so values with trailing spaces or different casing also
                    // end up here.
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'MeetingAttendeeType'.", value));
            }
        }
    }
}
