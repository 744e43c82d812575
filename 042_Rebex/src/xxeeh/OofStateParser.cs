/*
 * Turns "Disabled", "Enabled" or "Scheduled" into an sdpba member and throws an
 * InvalidOperationException for any other string, null included.
 */
using System;

namespace xxeeh
{
    internal class OofStateParser
    {
        // Methods

        public static sdpba Parse(string value)
        {
            if (value == "Disabled")
            {
                return sdpba.rlxyz;
            }
            if (value == "Enabled")
            {
                return sdpba.ubszu;
            }
            if (value == "Scheduled")
            {
                return sdpba.rrers;
            }
            // For example, "enabled" misses all three case-sensitive checks and ends here.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'OofState'.", (object)value));
        }
    }
}
