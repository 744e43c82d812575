/*
 * Declares an internal exception whose three constructors pass their arguments unchanged to
 * System.Exception.
 */
using System;

namespace Rebex.Internal {
    class InternalLibraryException:Exception{
        public InternalLibraryException () : base() {}
        public InternalLibraryException (string message) : base (message) {}
        /// <summary>
        /// Keeps the causing exception available through InnerException.
        /// </summary>
        public InternalLibraryException (string message, Exception innerException) : base (message, innerException) {}
    }
}
