using System;
using System.Diagnostics;

namespace hpeju
{
    /// <summary>
    /// Provides static methods for creating optional values.
    /// </summary>
    [DebuggerStepThrough]
    internal abstract class Optional
    {
        #region Some Optional

        /// <summary>
        /// Text shown for an empty optional.
        /// </summary>
        public const string NoneText = "<None>";

        /// <summary>
        /// Format used for an optional holding a value.
        /// </summary>
        public const string SomeFormat = "Some {0}";

        /// <summary>
        /// Message used when an empty optional is accessed.
        /// </summary>
        public const string EmptyMessage = "Optional is empty (none).";

        /// <summary>
        /// Creates an optional holding the specified value.
        /// </summary>
        public static cjmwf<T> Some<T>(T value)
        {
            // The cast to object lets the null check compile for an unconstrained T; a value type
            // never compares equal to null here.
            if ((object) value == null)
            {
                throw new ArgumentNullException();
            }

            // Only non-null values reach this point, so a filled optional never wraps null.
            return new OptionalSome<T>(value);
        }

        #endregion

        #region None Optional

        /// <summary>
        /// Creates an optional without a value.
        /// </summary>
        public static cjmwf<T> None<T>()
        {
            // Returns the shared empty instance held by cjmwf<T>, so every call for the same T
            // yields that one value.
            return cjmwf<T>.nnnqs;
        }

        #endregion
    }
}
