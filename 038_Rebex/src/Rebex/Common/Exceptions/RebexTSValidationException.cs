/*
 * Internal exception type that passes a message, and optionally a causing exception, straight to
 * Exception.
 */
namespace Rebex.Common.Exceptions
{
    using System;

    internal class RebexTSValidationException : Exception
    {
        public RebexTSValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The inner exception stays reachable through InnerException, keeping the underlying
        /// failure for callers.
        /// </summary>
        public RebexTSValidationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
