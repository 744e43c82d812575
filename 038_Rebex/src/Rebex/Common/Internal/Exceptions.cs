/*
 * Declares two internal exception types with no members of their own; each constructor hands its
 * message and optional inner exception to System.Exception.
 */
namespace Rebex.Common.Internal {
    internal class InternalErrorException : System.Exception {
        public InternalErrorException(string message) : base(message) {
        }
        /// <summary>
        /// The inner exception becomes InnerException, keeping the original cause reachable.
        /// </summary>
        public InternalErrorException(string message, System.Exception inner) : base(message, inner) {
        }
    }
    internal class OperationFailedException : System.Exception {
        public OperationFailedException(string message) : base(message) {
        }
        public OperationFailedException(string message, System.Exception inner) : base(message, inner) {
        }
    }
}
