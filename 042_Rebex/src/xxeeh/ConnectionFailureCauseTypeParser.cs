/*
 * Maps one of five exact text values to a koope member and throws an InvalidOperationException for
 * any other input, null included.
 */
using System;

namespace xxeeh
{
    internal class ConnectionFailureCauseTypeParser
    {
        // Methods

        public static koope Parse(string value)
        {
            // "None" is a recognised value with its own member, koope.uszlc. It is not a fallback
            // for missing or unknown input.
            if (value == "None")
            {
                return koope.uszlc;
            }
            if (value == "UserBusy")
            {
                return koope.ewcmu;
            }
            if (value == "NoAnswer")
            {
                return koope.spouu;
            }
            if (value == "Unavailable")
            {
                return koope.jqqru;
            }
            if (value == "Other")
            {
                return koope.utzgy;
            }
            // Unmatched input, such as "userbusy" because string == is case-sensitive, ends here
            // with the offending value placed in the message.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ConnectionFailureCauseType'.", (object)value));
        }
    }
}
