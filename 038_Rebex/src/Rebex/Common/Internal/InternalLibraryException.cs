/*
 * Declares an exception type whose constructors pass message and inner exception straight to
 * Exception.
 */
using System;

namespace Rebex.Common.Internal
{
    /// <summary>
    /// No access modifier, so it is visible only inside this assembly.
    /// </summary>
    class InternalLibraryException : Exception
    {
        public InternalLibraryException() { }
        public InternalLibraryException(string message) : base(message) { }
        public InternalLibraryException(string message, Exception inner) : base(message, inner) { }
    }
}
