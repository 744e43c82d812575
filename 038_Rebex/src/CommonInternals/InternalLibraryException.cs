/*
 * Internal exception type that adds nothing beyond a message and an optional inner exception.
 */
using System;

namespace CommonInternals
{
    internal class InternalLibraryException : Exception
    {
        public InternalLibraryException(string message) : base(message) {}
        public InternalLibraryException(string message, Exception innerException) : base(message, innerException) {}
    }
}
