/*
 * Builds an ArgumentOutOfRangeException from parameter name, offending value and message, without
 * throwing it.
 */
using System;

namespace kyuro
{
    internal static class gmdmu
    {
        public static ArgumentOutOfRangeException dkfac(string paramName, object actualValue, string message)
        {
            return new ArgumentOutOfRangeException(paramName, actualValue, message);
        }
    }
}
