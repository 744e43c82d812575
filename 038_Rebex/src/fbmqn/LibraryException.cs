/*
 * Internal exception type carrying a message and, optionally, the inner exception that caused it.
 */
using System;

namespace fbmqn
{
    internal class LibraryException : Exception
    {
        public LibraryException(String message) : base(message)
        {
        }

        public LibraryException(String message, Exception inner) : base(message, inner)
        {
        }
    }
}
