/*
 * Declares an internal exception deriving directly from Exception rather than LibraryException, so
 * a catch for LibraryException does not catch it.
 */
using System;

namespace Rebex.Common.Internal
{
    class LibraryOperationException : Exception
    {
        public LibraryOperationException(String message)
            : base(message)
        {
        }
        public LibraryOperationException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
