using System;

namespace tyfsv
{
    /// <summary>
    /// Holds shared default delegates that are cached once per generic type.
    /// </summary>
    internal static class lodxw
    {
        /// <summary>
        /// Returns a predicate that returns <c>true</c> for all inputs. Used internally when canAcceptInput predicate is not specified.
        /// </summary>
        /// <typeparam name="T0">The type of the input.</typeparam>
        public static class fitsl<T0>
        {
            /// <summary>
            /// Input accepter.
            /// </summary>
            public static readonly Func<T0, ihktj, bool> ptlgy = (input, error) => true;
        }
    }
}
