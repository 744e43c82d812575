namespace zalbenor
{
    using System;

    public static class ValueHelpers
    {
        /// <summary>
        /// Returns null when both are equal, otherwise the second argument; e.g. NullIfEqual(0, 5)
        /// gives 5 and NullIfEqual(0, 0) gives null.
        /// </summary>
        public static T? NullIfEqual<T>(T xs, T value) where T : struct, IEquatable<T>
        {
            if (value.Equals(xs))
            {
                return null;
            }

            return value;
        }

        public static void Ignore<T>(T assert)
        {
            return; // do nothing, only to silence compiler warnings about unused variables
        }
    }
}
