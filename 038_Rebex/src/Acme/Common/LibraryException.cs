/*
 * An exception type that carries a message and can wrap the inner exception that caused it.
 */
using System;

namespace Acme.Common
{
    class LibraryException : Exception
    {
        public LibraryException(String message) : base(message) { }
        public LibraryException(String message, Exception inner) : base(message, inner) { }
    }
}
