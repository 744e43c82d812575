/*
 * Converts the text "OK" or "Closed" into an rxazy member and rejects everything else with an
 * InvalidOperationException.
 */
using System;

namespace xxeeh
{
    internal class ConnectionStatusTypeParser
    {
        // Methods

        public static rxazy Parse(string value)
        {
            // Matching uses ordinal, case-sensitive equality, so "ok" or " OK" with a space does
            // not match and falls through to the throw.
            if (value == "OK")
            {
                return rxazy.bwhma;
            }
            if (value == "Closed")
            {
                return rxazy.fpkyh;
            }
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ConnectionStatusType'.", (object)value));
        }
    }
}
