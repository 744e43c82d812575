/*
 * Converts "Day", "Month" or "Total" into vrxfl members. Other groupings, such as "Week" or
 * "Year", are not keys and throw InvalidOperationException.
 */
using System;

namespace gnyis
{
    internal class UMCDRGroupByTypeParser
    {
        public static vrxfl Parse(string value)
        {
            switch (value)
            {
                case "Day":
                    return vrxfl.gbjtp;
                case "Month":
                    return vrxfl.evleo;
                case "Total":
                    return vrxfl.rpphb;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'UMCDRGroupByType'.", value));
            }
        }
    }
}
