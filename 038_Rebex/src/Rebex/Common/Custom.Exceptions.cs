/*
 * Declares two exception types with the same constructors, so a catch block can tell them apart by
 * type; each passes its message and optional inner exception to Exception.
 */
using System;

namespace Rebex.Common
{
    internal class LibraryException : Exception
    {
        public LibraryException(string message) : base(message) { }
        public LibraryException(string message, Exception? inner) : base(message, inner) { }
    }

    internal class InternalLibraryException : Exception
    {
        public InternalLibraryException(string message) : base(message) { }
        public InternalLibraryException(string message, Exception? inner) : base(message, inner) { }
    }
}
