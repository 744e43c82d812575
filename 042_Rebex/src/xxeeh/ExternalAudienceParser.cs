/*
 * Turns one of three exact text values into a djzyk member, and any other string, null or empty
 * included, raises an InvalidOperationException.
 */
using System;

namespace xxeeh
{
    internal class ExternalAudienceParser
    {
        // Methods

        public static djzyk Parse(string value)
        {
            if (value == "None")
            {
                return djzyk.qkjgx;
            }
            if (value == "Known")
            {
                return djzyk.jqobh;
            }
            if (value == "All")
            {
                return djzyk.afkrm;
            }
            // Only whole-string matches succeed. For example, "Known " with a trailing space
            // misses every check and lands here.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ExternalAudience'.", (object)value));
        }
    }
}
