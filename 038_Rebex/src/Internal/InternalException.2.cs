/*
 * Declares an assembly-internal Exception subclass whose three constructors only pass their
 * arguments to the base Exception.
 */
using System;

namespace Internal {
    internal class InternalException : Exception {
        public InternalException() {}
        public InternalException(String message) : base(message) {}
        public InternalException(String message, Exception innerException) : base(message, innerException) {}
    }
}
