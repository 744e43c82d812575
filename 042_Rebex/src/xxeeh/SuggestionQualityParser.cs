/*
 * Converts one of four exact text values into an ibjik member and rejects any other string with an
 * InvalidOperationException.
 */
using System;

namespace xxeeh
{
    internal class SuggestionQualityParser
    {
        // Methods

        public static ibjik Parse(string value)
        {
            if (value == "Excellent")
            {
                return ibjik.bdzsm;
            }
            if (value == "Good")
            {
                return ibjik.ilzwt;
            }
            if (value == "Fair")
            {
                return ibjik.igxgf;
            }
            if (value == "Poor")
            {
                return ibjik.uyllr;
            }
            // Null, empty or differently cased input, such as "GOOD", misses every check and
            // throws here.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'SuggestionQuality'.", (object)value));
        }
    }
}
