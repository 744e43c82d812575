/*
 * Turns one of three exact strings into a bgscc member.
 */
using System;

namespace gnyis
{
    internal class BodyTypeResponseTypeParser
    {
        public static bgscc Parse(string value)
        {
            switch (value)
            {
                case "Best":
                    return bgscc.scfcy;
                case "HTML":
                    // Only the all-caps spelling "HTML" matches; "Html" or "html" falls to the
                    // default branch and throws.
                    return bgscc.mvxmi;
                case "Text":
                    return bgscc.rlajx;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'BodyTypeResponseType'.", value));
            }
        }
    }
}
