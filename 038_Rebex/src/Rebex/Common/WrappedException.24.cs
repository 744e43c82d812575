/*
 * Wraps an exception, keeping it as the inner exception.
 */
namespace Rebex.Common {
    using System;
    
        internal class WrappedException : Exception {
    
            /// <summary>
            /// Copies the inner exception's message, so a null inner throws here.
            /// </summary>
            public WrappedException(System.Exception inner) : this(inner.Message, inner) { }
            public WrappedException(string message, System.Exception inner) : base(message, inner) { }
        }
}
