/*
 * An exception type used only inside the library; it derives directly from Exception and adds
 * nothing beyond the three standard constructors.
 */
using System;

namespace Rebex.Internal
{
    internal class InternalLibraryException : Exception
    {
        public InternalLibraryException() : base() { }
        public InternalLibraryException(string message) : base(message) { }
        public InternalLibraryException(string message, Exception inner) : base(message, inner) { }
    }
}
