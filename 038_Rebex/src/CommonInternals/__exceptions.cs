/*
 * Declares two exception types that carry a message and optionally a cause; both derive directly
 * from Exception, so catching one never catches the other.
 */
using System;

/// <summary>
/// Exceptions for this project
/// </summary>

namespace CommonInternals
{
    class InternalException : Exception
    {
        public InternalException(string s) : base(s) { }
        /// <summary>
        /// Passing the cause keeps it as InnerException, so its stack trace stays available.
        /// </summary>
        public InternalException(string s, Exception e) : base(s, e) { }
    }

    class OperationFailedException : Exception
    {
        public OperationFailedException(string s) : base(s) { }
        public OperationFailedException(string s, Exception e) : base(s, e) { }
    }
}
