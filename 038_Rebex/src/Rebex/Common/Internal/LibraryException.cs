/*
 * Declares an internal exception type that carries a message and, optionally, the exception that
 * caused it.
 */
using System;

namespace Rebex.Common.Internal
{
    class LibraryException : Exception
    {
        public LibraryException(String message)
            : base(message)
        {
        }
        public LibraryException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
