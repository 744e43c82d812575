/*
 * Declares two internal exception types, each passing a message, or a message plus the exception
 * that caused it, straight to System.Exception's constructors.
 */
namespace Rebex.Internal {
    internal class InternalException : System.Exception {
        public InternalException(string msg)
            : base(msg) {
        }

        /// <summary>
        /// The base class keeps the inner exception and exposes it as InnerException.
        /// </summary>
        public InternalException(string msg, System.Exception inner)
            : base(msg, inner) {
        }
    }
    internal class OperationFailedException : System.Exception {
        public OperationFailedException(string msg)
            : base(msg) {
        }

        public OperationFailedException(string msg, System.Exception inner)
            : base(msg, inner) {
        }
    }
}
