/*
 * Returns the ialaf member for "Beginning" or "End". Any other text, such as "Start", throws
 * instead of defaulting.
 */
using System;

namespace gnyis
{
    internal class IndexBasePointTypeParser
    {
        public static ialaf Parse(string value)
        {
            switch (value)
            {
                case "Beginning":
                    return ialaf.nkvkc;
                case "End":
                    return ialaf.rcydi;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'IndexBasePointType'.", value));
            }
        }
    }
}
