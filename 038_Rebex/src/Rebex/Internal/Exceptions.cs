/*
 * Declares two internal exception types that only pass a message, and optionally an inner
 * exception, straight to System.Exception, adding no fields or behavior.
 */
using System;

namespace Rebex.Internal {
    internal class InternalErrorException : System.Exception {
        public InternalErrorException(string message) : base(message) {
        }

        /// <summary>
        /// Passing inner to the base keeps the causing exception reachable through InnerException.
        /// </summary>
        public InternalErrorException(string message, System.Exception inner) : base(message, inner) {
        }
    };

    internal class InternalStateException : System.Exception {
        public InternalStateException(string message) : base(message) { }

        public InternalStateException(string message, System.Exception inner) : base(message, inner) { }

    };

}
