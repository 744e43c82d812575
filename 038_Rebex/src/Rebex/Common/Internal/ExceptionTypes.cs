/*
 * Declares two internal exception classes with no members of their own; each constructor hands its
 * message, and any inner exception, to System.Exception.
 */
using System;

namespace Rebex.Common.Internal
{
    internal class InternalException : System.Exception
    {
        public InternalException(string message) : base(message) { }

        public InternalException(string message, System.Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Neither class derives from the other, so catching one never catches the other.
    /// </summary>
    internal class InternalStateException : System.Exception
    {
        public InternalStateException(string message) : base(message) { }

        public InternalStateException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
