/*
 * Maps five attendee-role strings to smxth members by exact comparison, throwing
 * InvalidOperationException for any other value.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class MeetingAttendeeTypeParser {
        
        public static smxth Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Organizer":
                    return smxth.oowjc;
                case "Required":
                    return smxth.rvbxw;
                case "Optional":
                    return smxth.pbymm;
                // "Room" and "Resource" are matched as whole strings, so "Rooms" or "resource"
                // throws.
                case "Room":
                    return smxth.qesjc;
                case "Resource":
                    return smxth.gmdyn;
                }
            }
            // Null skips the switch through the guard above and ends here as well.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'MeetingAttendeeType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
