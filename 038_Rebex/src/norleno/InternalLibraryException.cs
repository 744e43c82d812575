/*
 * Declares an exception type with no state of its own, whose four constructors each forward their
 * arguments unchanged to the matching Exception base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace norleno {
    class InternalLibraryException : Exception {
        public InternalLibraryException() : base() { }
        public InternalLibraryException(string message) : base(message) { }
        public InternalLibraryException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Base constructor for rebuilding the exception from SerializationInfo data.
        /// </summary>
        protected InternalLibraryException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
