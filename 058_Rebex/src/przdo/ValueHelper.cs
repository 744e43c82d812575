/*
 * NullIfEqual(0, x) returns null when x is 0 and x otherwise; Ignore does nothing with its
 * argument.
 */
using System;

namespace przdo
{
    public static class ValueHelper
    {
        public static T? NullIfEqual<T>(T missingValue, T val) where T : struct, IEquatable<T>
            => val.Equals(missingValue) ? null : val;

        public static void Ignore<T>(T val) { }
    }
}
