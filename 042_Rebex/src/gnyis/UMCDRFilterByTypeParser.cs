/*
 * Maps "FilterByUser" or "FilterByDate" to ifqpy members. The match is exact, so shortened forms
 * such as "User" or "Date" throw InvalidOperationException.
 */
using System;

namespace gnyis
{
    internal class UMCDRFilterByTypeParser
    {
        public static ifqpy Parse(string value)
        {
            switch (value)
            {
                case "FilterByUser":
                    return ifqpy.kbhro;
                case "FilterByDate":
                    return ifqpy.zgumo;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'UMCDRFilterByType'.", value));
            }
        }
    }
}
